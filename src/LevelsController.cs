/*
 * At start, unlocks level buttons from the saved LevelController count, enabling each unlocked
 * button, hiding its lock and lighting the star object for its rating from Constant.getStars.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelsController : MonoBehaviour
{
    public GameObject[] Levels;
    public Button[] LevelSelectionButton;
    public GameObject[] Lock;
    public int levelvar;
    public GameObject[]Star;
    public levelstarts[] obj;
    void Start()
    {
        // On first run the saved count is set to 1, so only level index 0 is open.
        if (!PlayerPrefs.HasKey("LevelController"))
        {
            PlayerPrefs.SetInt("LevelController", 1);
        }

        // levelvar is a count of unlocked levels, so the loops cover indices 0 to levelvar - 1.
        levelvar = PlayerPrefs.GetInt("LevelController");

        for (int i = 0; i < levelvar; i++)
        {
            // In this branch every outer pass repeats the same full inner loop, so the end state
            // equals that of a single pass.
            if (levelvar >= 10)
            {
                for (int j = 0; j < levelvar; j++)
                {
                    Debug.Log("stars : "+ Constant.getStars(j));
                    // When at least ten levels are unlocked, every unlocked button is enabled and
                    // shows its own level's stars as below ten, none for a level never rated.
                    if (Constant.getStars(j) - 1 >= 0)
                    {
                        obj[j].Star[Constant.getStars(j) - 1].SetActive(true);
                    }
                    LevelSelectionButton[j].interactable = true;
                    Lock[j].SetActive(false);
                }
            }
            else
            {
                LevelSelectionButton[i].interactable = true;
                Lock[i].SetActive(false);
                // Ratings start at 1, so a rating of 3 lights Star[2], while a rating of 0 gives
                // -1 and lights nothing.
                if (Constant.getStars (i)-1 >=0)
                {
                    obj[i].Star[Constant.getStars(i) - 1].SetActive(true);
                }
                
            }
        }
    }

    void Update()
    {
                
    }

    public void UnlockedLevels()
    {
    }
}
