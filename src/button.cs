/*
 * A falling square tile drawn with immediate-mode GUI, removed when it is pressed or once it
 * leaves the bottom of the screen. Pressing a target adds one to the ScoreNow preference, while
 * pressing a non-target or letting a target fall off adds one to Wrong. Either way a copy of
 * false_horn is spawned carrying a clip and a correct flag, and a target hit or miss doubles the
 * speed of every object tagged button.
 */
using UnityEngine;

public class button : MonoBehaviour {

    public GUIStyle style=new GUIStyle();
    public int length;
    public int position_x;
    public float position_y;
    public int speed = 100;
    public GameObject pointcounter;
    public Texture2D blackness;
    public AudioClip audiotoplay;
    public float totaly; 
    public bool is_target;
    public AudioClip dogru;
    public AudioClip yanlis;
    public GameObject false_horn;
    public int small;
    public shape_creator sc;

    void Update()
    {
        // GUI y grows downward, so this moves the tile down; speed 100 at 60 frames per second is
        // about 1.7 pixels a frame.
        position_y = position_y + Time.deltaTime * speed;

        if (Input.touchCount == 2)
        {
            position_y = position_y + Time.deltaTime * 8 * speed;
        }

            // position_y is the bottom edge, so with length 200 on an 800-pixel screen, removal
            // waits until position_y exceeds 1000.
            if (position_y - length > Screen.height)
            {
            if (is_target==true)
            {
                GameObject falsehorn = false_horn;
                falsehorn.GetComponent<false_horn>().horn = yanlis;
                falsehorn.GetComponent<false_horn>().dogrumu = false;
                Instantiate(falsehorn);
                PlayerPrefs.SetInt("Wrong", (PlayerPrefs.GetInt("Wrong") + 1));
               GameObject[] buttons = GameObject.FindGameObjectsWithTag("button");
                for (int i = 0; i < buttons.Length; i++)
                {
                    if (buttons[i] != null)
                    {
                        buttons[i].GetComponent<button>().speed = (buttons[i].GetComponent<button>().speed * 2);
                    }
                }
               sc.hizliyolla=true;
            }
                Destroy(this.gameObject);

            }
    }


    void OnGUI() {

        GUI.depth = 1;
        style.normal.background = blackness;

        // The square is inset by small on each side: length 200 and small 10 give a 180-pixel
        // square.
        Rect buttonRect = new Rect(position_x+small, -length + position_y+small, length - 2 * small, length - 2*small);


        // Top edge of the drawn square, read by button_creator when it sizes new tiles.
        totaly = -length + position_y + small;
        // RepeatButton is true while the rect is held, so a touch counts as soon as it lands, not
        // on release.
        if (GUI.RepeatButton(buttonRect, string.Empty,style)==true)
        {
            GameObject falsehorn = false_horn;
            if (is_target == true)
            {
                PlayerPrefs.SetInt("ScoreNow", (PlayerPrefs.GetInt("ScoreNow") + 1));
                falsehorn.GetComponent<false_horn>().horn = dogru;
                falsehorn.GetComponent<false_horn>().dogrumu = true;
                GameObject[] buttons = GameObject.FindGameObjectsWithTag("button");
                for (int i = 0; i < buttons.Length; i++)
                {
                    if (buttons[i] != null)
                    {
                        buttons[i].GetComponent<button>().speed = (buttons[i].GetComponent<button>().speed * 2);
                    }
                }
                sc.hizliyolla = true;
            }
            else
            {
                PlayerPrefs.SetInt("Wrong", (PlayerPrefs.GetInt("Wrong") + 1));
                falsehorn.GetComponent<false_horn>().horn = yanlis;
                falsehorn.GetComponent<false_horn>().dogrumu = false;
            }
                Instantiate(falsehorn);
                
                Destroy(this.gameObject);
            

        }
    }

}
