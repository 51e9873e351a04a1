/*
 * Spawns falling tiles into one of four equal screen columns at random intervals once start_time
 * is true. preparenewbutton switches between two phases: one frame picks the column, tile size and
 * delay, then later frames add up time until the delay is reached and a configured copy of
 * button_to_create is instantiated. Holding Escape loads mainscene at any time.
 */
using UnityEngine;

public class button_creator : MonoBehaviour {

    public GUIStyle style = new GUIStyle();
    
    public float TimeCounterNextButton;
    public float time;

    public Texture2D[] button_textures;
    public Texture2D[] letter_textures;

    public int button_length = Screen.width / 4;
    public GameObject button_to_create;

    public float timerenge_1 = 1.0f;
    public float timerenge_2 = 5.0f;

    public int button_x;
    public bool preparenewbutton = true;
    
    public AudioClip clip1;
    public AudioClip clip2;
    public AudioClip clip3;
    public AudioClip dogru;
    public AudioClip yanlis;

    public bool start_time;
    void Update()
    {

        if (Input.GetKey(KeyCode.Escape))
        {
            Application.LoadLevel("mainscene");
        }
        if (start_time == true)
        {


            if (preparenewbutton == true)
            {
                time = 0;
                // Each quarter of the range maps to a column: 2.7 lands in the third, at
                // Screen.width / 2.
                float random = Random.Range(0f, 4f);
                if (random < 1f)
                {
                    button_x = 0;
                }
                else if (random < 2f)
                {
                    button_x = Screen.width / 4;
                }
                else if (random < 3f)
                {
                    button_x = Screen.width / 2;
                }
                else
                {
                    button_x = Screen.width * 3 / 4;
                }
                button_length = Screen.width / 4;
                GameObject[] buttons=GameObject.FindGameObjectsWithTag("button");
                for (int i = 0; i < buttons.Length; i++)
                {
                    // Each tile in the chosen column whose top edge is exactly at 0 halves the
                    // size again, so two such tiles give a quarter.
                    if (buttons[i].GetComponent<button>().totaly == 0 && button_x==buttons[i].GetComponent<button>().position_x)
                    {
                        button_length = button_length / 2;
                    }
                }
                TimeCounterNextButton = Random.Range(timerenge_1, timerenge_2);
                preparenewbutton = false;
            }
            else
            {
                // Fires up to 0.05 seconds before the delay as well as after it.
                if (Mathf.Abs(time - TimeCounterNextButton) < 0.05f || time > TimeCounterNextButton)
                {

                    time = 0;
                    preparenewbutton = true;
                    // Fields are written on the referenced object before Instantiate, so the new
                    // copy starts with these values.
                    GameObject new_button = button_to_create;
                    new_button.GetComponent<button>().position_x = button_x;
                    new_button.GetComponent<button>().length = button_length;
                    new_button.GetComponent<button>().blackness = button_textures[Random.Range(0, button_textures.Length)];
                    // The first column gets clip1, the second clip2, and the third and fourth both
                    // get clip3.
                    if (button_x == 0) { new_button.GetComponent<AudioSource>().clip = clip1; }
                    else if (button_x == Screen.width / 4) { new_button.GetComponent<AudioSource>().clip = clip2; }
                    else { new_button.GetComponent<AudioSource>().clip = clip3; }

                    Instantiate(new_button);
                }
                else
                {
                    time = time + Time.deltaTime;
                }
            }
        }
    }
}   
