using UnityEngine;

/// <summary>
/// Holds the round back until a level is picked. Then it starts the round once: ScoreNow goes to
/// 0 and button_creator begins sending tiles. Leaving the scene after a round enters ScoreNow
/// among the four stored scores, S1 the highest.
/// </summary>
public class starting_time : MonoBehaviour {

    public bool stopscript = true;
    public bool basladi;

    void Update()
    {
        if (stopscript == false && basladi == false)
        {
            basladi = true;
            PlayerPrefs.SetInt("ScoreNow", 0);
            GetComponent<button_creator>().start_time = true;
        }
    }

    void OnDestroy()
    {
        if (basladi == true)
        {
            // The score takes the first slot that it beats, and the score it replaces moves on to
            // the next slot, so each lower score moves down one and the last drops out.
            int skor = PlayerPrefs.GetInt("ScoreNow");
            for (int i = 1; i <= 4; i++)
            {
                int eski = PlayerPrefs.GetInt("S" + i);
                if (skor > eski)
                {
                    PlayerPrefs.SetInt("S" + i, skor);
                    skor = eski;
                }
            }
        }
    }
}
