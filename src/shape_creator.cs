using UnityEngine;

/// <summary>
/// Sends the level's target tile, wearing that level's letter, and the next one as soon as a
/// target is hit or missed.
/// </summary>
public class shape_creator : MonoBehaviour {

    public int level;
    public bool hizliyolla;

    void Update()
    {
        if (hizliyolla == true)
        {
            hizliyolla = false;
            gelecek();
        }
    }

    public void gelecek()
    {
        // This edits button_creator's prefab before cloning it, so the target flag is set back
        // afterwards and the tiles of button_creator stay plain.
        GameObject new_button = GetComponent<button_creator>().button_to_create;
        new_button.GetComponent<button>().position_x = Random.Range(0, 4) * Screen.width / 4;
        new_button.GetComponent<button>().length = Screen.width / 4;
        new_button.GetComponent<button>().blackness = GetComponent<button_creator>().letter_textures[level - 1];
        new_button.GetComponent<button>().is_target = true;
        new_button.GetComponent<button>().sc = this;
        Instantiate(new_button);
        new_button.GetComponent<button>().is_target = false;
    }
}
