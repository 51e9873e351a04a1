/*
 * Each frame, creates S1 to S4 at zero unless the PrefsCreated marker exists, so they are written
 * only once.
 */
using UnityEngine;

public class playerprefs : MonoBehaviour {

    void Update () {

        if (PlayerPrefs.HasKey("PrefsCreated") == false)
        {
            PlayerPrefs.SetInt("PrefsCreated", 1);
            PlayerPrefs.SetInt("S1", 0);
            PlayerPrefs.SetInt("S2", 0);
            PlayerPrefs.SetInt("S3", 0);
            PlayerPrefs.SetInt("S4", 0);
        }
	}
}
