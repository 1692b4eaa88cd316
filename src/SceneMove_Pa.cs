/*
 * Loads the Parking scene as soon as this component starts.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


[System.Serializable]
public class SceneMove_Pa : MonoBehaviour
{

    public void Start()
    {
        SceneManager.LoadScene("Parking");
    }

    public void Main()
    {
    }
}
