/*
 * Loads the HighWay scene as soon as this component starts.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


[System.Serializable]
public class SceneMove_Hi : MonoBehaviour
{

    public void Start()
    {
        SceneManager.LoadScene("HighWay");
    }

    public void Main()
    {
    }
}
