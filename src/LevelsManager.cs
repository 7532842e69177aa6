using UnityEngine;

public class LevelsManager : MonoBehaviour
{
    public GameObject[] level;
    // Start is called before the first frame update
    void Start()
    {
        // level must hold an entry at levelControllerVar, and the one before it is switched off
        // unless the index is 0.
        level[Constant.levelControllerVar].SetActive(true);
        int levelvar = Constant.levelControllerVar;
        {
            if (levelvar == 0)
            {
                level[levelvar].SetActive(true);
            }
            else
            {
                level[levelvar - 1].SetActive(false);
            }
            Debug.Log("GamePlay     " + Constant.levelControllerVar);

        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
