/*
 * Loads the Car_Drive_Ginung scene as soon as this component starts.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


[System.Serializable]
public class SceneMove_Gi : MonoBehaviour
{

    public void Start()
    {
        SceneManager.LoadScene("Car_Drive_Ginung");
    }

    public void Main()
    {
    }
}
