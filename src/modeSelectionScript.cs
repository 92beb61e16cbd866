/*
 * Drives the mode menu: each mode button saves its choice under "Mode" and switches to character
 * selection, while back returns to the main menu. Every button enables the sound object and
 * schedules stopButtonSound half a second later, and the score label is re-read from saved prefs
 * every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class modeSelectionScript : MonoBehaviour {
    public GameObject modeCanvas, characterSelectionCanvas, buttonSound, mainMenuCanvas;
    public Text score;
	// Use this for initialization
	void Start () {
        buttonSound.SetActive(false);

    }

	// Update is called once per frame
	void Update () {
        score.text = PlayerPrefs.GetInt("myScore").ToString();
    }
    public void construction()
    {
        buttonSound.SetActive(true);
        // Invoke finds the method by its name string, so renaming stopButtonSound breaks the
        // reset.
        Invoke("stopButtonSound", .5f);
        modeCanvas.SetActive(false);
        characterSelectionCanvas.SetActive(true);
        PlayerPrefs.SetString("Mode", "Construction");
    }
    public void industrial()
    {
        buttonSound.SetActive(true);
        Invoke("stopButtonSound", .5f);
        modeCanvas.SetActive(false);
        characterSelectionCanvas.SetActive(true);
        PlayerPrefs.SetString("Mode", "Industrial");
    }
    public void freeRun()
    {
        buttonSound.SetActive(true);
        Invoke("stopButtonSound", .5f);
        modeCanvas.SetActive(false);
        characterSelectionCanvas.SetActive(true);
        PlayerPrefs.SetString("Mode", "Free Run");
    }
    public void back()
    {
        buttonSound.SetActive(true);
        Invoke("stopButtonSound", .5f);
        modeCanvas.SetActive(false);
        mainMenuCanvas.SetActive(true);
    }
    void stopButtonSound()
    {
        buttonSound.SetActive(false);
    }
}
