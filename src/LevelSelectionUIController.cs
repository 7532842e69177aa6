/*
 * Runs the level-selection menu: a level button stores its index in counter and
 * Constant.levelControllerVar, the play button loads the gameplay scene, shows a loading object
 * and sets Constant.timeIncrease, and the back button brings back the upper bar and menu bike.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class LevelSelectionUIController : MonoBehaviour
{
    public GameObject LevelSelectionImage;
    public GameObject upperbar;
    public static int counter;
    public GameObject LoadingAfterClickPlayButton;

    public GameObject MainMenuBike;
    void Start()
    {
    }


    void Update()
    {

    }
    public void BackButton()
    {
        AudioManager.instance.PlayButtonSound();
        upperbar.SetActive(true);
        LevelSelectionImage.SetActive(false);
        MainMenuBike.SetActive(true);
    }
    public void LevelSelectionPlayButton()
    {
        AudioManager.instance.PlayButtonSound();
        SceneManager.LoadScene("SmallCity (Touch) 1");
        LoadingAfterClickPlayButton.SetActive(true);
        Constant.timeIncrease = 70f;
        // Invoke finds wait by its name string, so renaming that method stops the loading object
        // from being hidden.
        Invoke("wait", 5f);
    }
    public void wait()
    {
        LoadingAfterClickPlayButton.SetActive(false);
    }
    public void GoingToSelectLevel(int select)
    {
        Constant.getStars(Constant.levelControllerVar);
        counter = select;
        Constant.levelControllerVar = select;
    }
}
