/*
 * Runs the main menu, seeding the saved progress keys on first launch and toggling global sound.
 */
using UnityEngine;

public class Main : MonoBehaviour {

    private AudioSource sounder;
    public GameObject soundX;

    void Start() {
        // On first launch, sets the unlock count to 1 and the last-played level to 0, which Levels
        // then reads.
        if (!PlayerPrefs.HasKey("UnicornLock")) {
            PlayerPrefs.SetInt("UnicornLock", 1);
            PlayerPrefs.SetInt("UnicornLast", 0);
        }
        sounder = GetComponent<AudioSource>();
        SetSoundIcon();

        // Ads show only once a second level is unlocked, and this needs a scene object named Ads.
        if (PlayerPrefs.GetInt("UnicornLock") > 1) GameObject.Find("Ads").GetComponent<Ads>().Show();
    }
	
	public void GoLevels() {
        sounder.Play();
        Application.LoadLevel("1Levels");
    }
    public void ExitGame() {
        Application.Quit();
    }
    public void MoreGames() {
        Application.OpenURL("market://search?q=pub:examplestudio");
    }
    

    public void ChangeSound() {
        // Mutes when the volume is non-zero, and restores a muted volume to full volume 1.
        AudioListener.volume = AudioListener.volume == 0 ? 1 : 0;
        SetSoundIcon();
    }
    private void SetSoundIcon() {
        soundX.SetActive(AudioListener.volume == 0);
    }

}
