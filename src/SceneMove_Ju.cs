/*
 * Loads the Car_Drive_Juhang scene as soon as this component starts.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


[System.Serializable]
public class SceneMove_Ju : MonoBehaviour
{

    public void Start()
    {
        SceneManager.LoadScene("Car_Drive_Juhang");
    }

    public void Main()
    {
    }
}
