/*
 * Plays one sound on its first Update, then destroys itself after about 1.5 seconds. A correct
 * result at ScoreNow 5 plays tesvikler[0], at other multiples of 5 a random entry, and otherwise
 * horn.
 */
using UnityEngine;

public class false_horn : MonoBehaviour {
    public AudioClip horn;
    public AudioSource audiosource;
    public AudioClip[] tesvikler;
    public bool dogrumu;
    float time = 1.5f;

    public bool cal=true;
    void Update()
    {
        if (cal==true)
        {
            if ((PlayerPrefs.GetInt("ScoreNow") == 5) && dogrumu==true)
            {
                audiosource.clip = tesvikler[0];
            }
            else if ((PlayerPrefs.GetInt("ScoreNow")) % 5 == 0 && dogrumu == true)
            {
                // The integer overload excludes 5, giving indices 1 to 4.
                audiosource.clip = tesvikler[Random.Range(1, 5)];
            }
            else
            {
                audiosource.clip = horn;
            }
            
            audiosource.Play();
        cal = false;
        }else
        {
            time = time - Time.deltaTime;
            if (time <= 0)
            {
                Destroy(this.gameObject);
            }
        }
    }
}
