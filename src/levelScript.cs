/*
 * Restores level-selection buttons from saved progress and starts the chosen level. Start unlocks
 * each button set from the first entry up to its saved index, and selectLevel saves the clicked
 * button's name and loads a scene picked by the saved mode.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using UnityEngine.EventSystems;
public class levelScript : MonoBehaviour
{
    public  GameObject[] levels,levels1;
    public  GameObject[]  lockedLevels,lockedLevels1;
    public GameObject loading_panel;
    public GameObject buttonSound;
    public GameObject characterCanvas, levelCanvas;
    // Use this for initialization
    void Start()
    {
        buttonSound.SetActive(false);

        if (PlayerPrefs.GetString("sound") == "off")
        {
            AudioListener.volume = 0;
        }
        // Unlock indexes are inclusive, so a saved value of 2 opens entries 0, 1 and 2, and a
        // missing key reads as 0, which opens the first entry.
        int value = PlayerPrefs.GetInt("unlockLevels");
        print("Player Prefs Value " + value);
        int value1 = PlayerPrefs.GetInt("unlockLevels1");
        print("Player Prefs Value " + value1);
        for (int i = 0; i <= value; i++)
        {
            levels[i].GetComponent<Button>().interactable = true;
            lockedLevels[i].SetActive(false);
        }
        for (int i = 0; i <= value1; i++)
        {
            print(i);
            levels1[i].GetComponent<Button>().interactable = true;
            lockedLevels1[i].SetActive(false);
        }

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void selectLevel()
    {
        buttonSound.SetActive(true);
        // Renaming a level button changes the value stored under "levelName".
        string levelName = EventSystem.current.currentSelectedGameObject.name;
        print(levelName);
        // "Industrial", set by modeSelectionScript, loads the Industrial scene; any other mode,
        // including an unset one, loads Levels.
        if (PlayerPrefs.GetString("Mode") == "Industrial")
        {
            Application.LoadLevel("Industrial");
            GoogleMobileAdsDemoScript.instance.ShowInterstitial();
        }
        else
        {
            Application.LoadLevel("Levels");
            GoogleMobileAdsDemoScript.instance.ShowInterstitial();
        }
    
       PlayerPrefs.SetString("levelName", levelName);
        loading_panel.SetActive(true);
    }
    public void back()
    {
        buttonSound.SetActive(true);
        levelCanvas.SetActive(false);
        characterCanvas.SetActive(true);
    }
}
