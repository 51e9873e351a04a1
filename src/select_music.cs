/*
 * At start, plays the first rodrigo clip on auds, looping.
 */
using UnityEngine;

public class select_music : MonoBehaviour {
    public AudioClip[] rodrigo;
    public AudioSource auds;
	void Start () {
        auds.clip = rodrigo[0];
        auds.Play();
        auds.loop = true;
	}
}
