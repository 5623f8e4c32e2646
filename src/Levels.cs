/*
 * Drives the level select screen from the saved unlock count. Twelve buttons are locked or opened,
 * and the selector starts on the second area once more than six levels are unlocked. Choosing a
 * level saves its number and loads one of three scenes, picked by the level's position within a
 * group of three.
 */
using UnityEngine;
using UnityEngine.UI;

public class Levels : MonoBehaviour {

    private int levelLock;
    public RectTransform border;
    private int activeArea;
    public GameObject[] areas;
    public Button[] levelButtons;
    public GameObject[] levelTexts;
    public GameObject[] locks;
    private AudioSource sounder;

	/// <summary>
	/// Each of levelButtons, locks and levelTexts needs at least 12 entries. Button i opens when
	/// the saved count is at least i+1, so a count of 3 opens buttons 0 to 2.
	/// </summary>
	void Start() {
        Time.timeScale = 1;
        levelLock = PlayerPrefs.GetInt("UnicornLock");
        for (int i = 0; i < 12; i++) {
            if (levelLock < i + 1) {
                levelButtons[i].interactable = false;
                locks[i].SetActive(true);
            }
            else {
                levelTexts[i].SetActive(true);
            }
        }
        // Calls SetAreaLast directly, which skips the click sound and the same-area check in
        // SetArea.
        if (levelLock > 6) SetAreaLast(1);
        else SetAreaLast(0);
        sounder = GetComponent<AudioSource>();
    }
	
	void Update () {
        if (Input.GetKeyDown(KeyCode.Escape)) Application.LoadLevel("0Main");
	}

    public void SetArea(int i) {
        if (i == activeArea) return;
        sounder.Play();
        SetAreaLast(i);
    }
    private void SetAreaLast(int i) {
        // Moves the highlight border to x -200 for area 0 and to +200 for any other area.
        border.anchoredPosition = new Vector2(i == 0 ? -200 : 200, 75);
        areas[activeArea].SetActive(false);
        areas[i].SetActive(true);
        activeArea = i;
    }

    /// <summary>
    /// Level numbers 2, 5, 8 and 11 load Level2, and 3, 6, 9 and 12 load Level3. Every other
    /// number, e.g. 7, loads Level1.
    /// </summary>
    public void GoLevel(int i) {
        sounder.Play();
        PlayerPrefs.SetInt("UnicornLast", i);
        int level = 1;
        if (i == 2 || i == 5 || i == 8 || i == 11) level = 2;
        else if (i == 3 || i == 6 || i == 9 || i == 12) level = 3;
        Application.LoadLevel("Level" + level);
    }

}
