/*
 * Shows the four stored scores S1 to S4 stacked down the left half of the screen, with a back
 * button in the bottom-right quarter. Either the button or a held Escape loads mainscene.
 */
using UnityEngine;

public class scores_page : MonoBehaviour {
   
    public Texture2D yellow;
	
    public GUIStyle style;
    public Texture2D geri;

    void OnGUI()
    {
            Rect rect1 = new Rect(0, 0, Screen.width / 2, Screen.height / 4);
            Rect rect2 = new Rect(0, Screen.height / 4, Screen.width / 2, Screen.height / 4);
            Rect rect3 = new Rect(0, Screen.height * 2 / 4, Screen.width / 2, Screen.height / 4);
            Rect rect4 = new Rect(0, Screen.height * 3 / 4, Screen.width / 2, Screen.height / 4);

            Rect gerirect = new Rect(Screen.width / 2, Screen.height * 3 / 4, Screen.width / 2, Screen.height / 4);

            // With no background, each box shows only its score text.
            style.normal.background = null;

            GUI.Box(rect1, PlayerPrefs.GetInt("S1").ToString(),style);
            GUI.Box(rect3, PlayerPrefs.GetInt("S3").ToString(), style);
            GUI.Box(rect2, PlayerPrefs.GetInt("S2").ToString(), style);
            GUI.Box(rect4, PlayerPrefs.GetInt("S4").ToString(), style);

            // The global skin keeps geri on buttons until it is changed elsewhere.
            GUI.skin.button.normal.background = geri;
            GUI.skin.button.hover.background = geri;
            GUI.skin.button.active.background = geri;
            if ((GUI.Button(gerirect, string.Empty)) || Input.GetKey(KeyCode.Escape))
            {
                Application.LoadLevel("mainscene");
            }
        
    }
}
