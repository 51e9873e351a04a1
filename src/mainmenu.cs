/*
 * A main menu of three full-width bands: play, scores and exit. All three are plain skin buttons,
 * so the shared button background is swapped before each one is drawn. Play sets yukle, and the
 * next GUI call draws an empty progress bar and loads gamescene.
 */
using UnityEngine;

public class mainmenu : MonoBehaviour {
    public Texture2D play;
    public Texture2D exit;
    public Texture2D scores;
    public Texture2D emptyProgressBar;
    public Texture2D fullProgressBar;
    public bool yukle = false;
    void OnGUI()
    {
        // Loading runs on the GUI call after the press, so the bar is drawn in the same call that
        // requests the load.
        if (yukle == true)
        {
            GUI.DrawTexture(new Rect(0, Screen.height / 2, Screen.width, Screen.height / 10), emptyProgressBar);
            UnityEngine.SceneManagement.SceneManager.LoadScene("gamescene");
        }
        else
        {
            Rect buton1 = new Rect(0, 0, Screen.width, Screen.height / 3);
            Rect buton2 = new Rect(0, Screen.height / 3, Screen.width, Screen.height / 3);
            Rect buton3 = new Rect(0, Screen.height * 2 / 3, Screen.width, Screen.height / 3);

            // GUI.skin is global, so all three states are set, and the texture stays on the skin
            // until replaced.
            GUI.skin.button.normal.background = play;
            GUI.skin.button.hover.background = play;
            GUI.skin.button.active.background = play;

            // After a play press, the scores and exit buttons are skipped for that call.
            if (GUI.Button(buton1, string.Empty))
            {
                GUI.DrawTexture(new Rect(0, Screen.height / 2, Screen.width, 50), emptyProgressBar);

                yukle = true;
            }
            else
            {
                GUI.skin.button.normal.background = scores;
                GUI.skin.button.hover.background = scores;
                GUI.skin.button.active.background = scores;

                if (GUI.Button(buton2, string.Empty))
                {
                    Application.LoadLevel("scores");
                }

                GUI.skin.button.normal.background = exit;
                GUI.skin.button.hover.background = exit;
                GUI.skin.button.active.background = exit;
                // Pressing Escape on the menu quits the application; an Escape still held from the
                // scene before does not.
                if ((GUI.Button(buton3, string.Empty)) || Input.GetKeyDown(KeyCode.Escape))
                {
                    Application.Quit();
                }
            }
        }
    }
}
