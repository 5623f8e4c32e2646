/*
 * Gives scene objects a Show method that requests one ad.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class Ads : MonoBehaviour {

    public void Show() {
        Advertisement.Show();
    }
}
