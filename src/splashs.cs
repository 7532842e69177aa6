/*
 * Shows the splash object, then loads MainMenu after three seconds; Invoke finds wait by name.
 */
using UnityEngine;

using UnityEngine.UI;

public class splashs : MonoBehaviour {

    public GameObject splash;
    void Start ()
    {
        splash.SetActive(true);
        Invoke("wait", 3);
    }

    public void wait()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("MainMenu");
    }

    void Update ()
    {
    }
}
