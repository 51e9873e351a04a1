/*
 * A level picker drawn under a title band: twenty numbered cells in a five-row, four-column grid,
 * running row by row from 1 at top left to 20 at bottom right, with two backgrounds alternating in
 * a checkerboard. Pressing a cell sets levelChosen, clears stopscript on starting_time, stores the
 * number in shape_creator.level and calls gelecek, after which the grid is no longer drawn. A held
 * Escape returns to mainscene at any time, whether or not a level has been chosen.
 */
using UnityEngine;

public class select_level : MonoBehaviour {

    /// <summary>
    /// Background for cells whose zero-based row and column add to an even number, such as 1, 3, 6
    /// and 8.
    /// </summary>
    public Texture2D yellow;
    /// <summary>
    /// Background for the other cells, such as 2, 4, 5 and 7.
    /// </summary>
    public Texture2D yellow2;
    public starting_time st;
    public Texture2D seviye;
    public Font font;
    /// <summary>
    /// Once true, the grid stays hidden, since all of its drawing sits inside one check.
    /// </summary>
    bool levelChosen;

    /// <summary>
    /// One style is shared by the title and all the cells; its background is swapped between draws,
    /// and each call uses the background set at that moment.
    /// </summary>
    public GUIStyle guiStyle = new GUIStyle();

    void Awake()
    {
        // The size set here is replaced on every GUI call, so only the font carries over.
        guiStyle.font= font;
        guiStyle.fontSize = 91;

    }
    
	void OnGUI () {

        // The font scales with the shorter side: a 1080 by 1920 screen gives 0.15 times 1080,
        // which rounds to 162.
        guiStyle.fontSize = Mathf.RoundToInt((0.15f) * Mathf.Min(Screen.width, Screen.height));
        // Checked before the grid, so Escape still works after a level is chosen.
        if (Input.GetKey(KeyCode.Escape))
        {
            Application.LoadLevel("mainscene");
        }
        
        if(levelChosen==false){
        // The title takes the top sixth of the screen, and the five grid rows fill the other five
        // sixths.
        Rect seviyerect = new Rect(0, 0, Screen.width, Screen.height / 6);

        // Each cell is a quarter wide and a sixth high; on a 1080 by 1920 screen that is 270 by
        // 320 pixels.
        Rect rect1 = new Rect(0, Screen.height/6, Screen.width / 4, Screen.height / 6);
        Rect rect2 = new Rect(Screen.width / 4, Screen.height/6, Screen.width / 4, Screen.height / 6);
        Rect rect3 = new Rect(Screen.width / 2, Screen.height/6, Screen.width / 4, Screen.height / 6);
        Rect rect4 = new Rect(Screen.width * 3 / 4, Screen.height/6, Screen.width / 4, Screen.height / 6);

        // Second grid row, levels 5 to 8.
        Rect rect5 = new Rect(0, Screen.height * 2/6, Screen.width / 4, Screen.height / 6);
        Rect rect6 = new Rect(Screen.width / 4, Screen.height *2 / 6, Screen.width / 4, Screen.height / 6);
        Rect rect7 = new Rect(Screen.width / 2, Screen.height *2 / 6, Screen.width / 4, Screen.height / 6);
        Rect rect8 = new Rect(Screen.width * 3 / 4, Screen.height *2/ 6, Screen.width / 4, Screen.height / 6);

        // Third row, levels 9 to 12.
        Rect rect9 = new Rect(0, Screen.height * 3 / 6, Screen.width / 4, Screen.height / 6);
        Rect rect10 = new Rect(Screen.width / 4, Screen.height  * 3 / 6, Screen.width / 4, Screen.height / 6);
        Rect rect11 = new Rect(Screen.width / 2, Screen.height * 3 / 6, Screen.width / 4, Screen.height / 6);
        Rect rect12 = new Rect(Screen.width * 3 / 4, Screen.height * 3 / 6, Screen.width / 4, Screen.height / 6);

        // Fourth row, levels 13 to 16.
        Rect rect13 = new Rect(0, Screen.height * 4 / 6, Screen.width / 4, Screen.height / 6);
        Rect rect14 = new Rect(Screen.width / 4, Screen.height * 4 / 6, Screen.width / 4, Screen.height / 6);
        Rect rect15 = new Rect(Screen.width / 2, Screen.height * 4 / 6, Screen.width / 4, Screen.height / 6);
        Rect rect16 = new Rect(Screen.width * 3 / 4, Screen.height * 4 / 6, Screen.width / 4, Screen.height / 6);

        // Fifth row, levels 17 to 20, ending at the bottom edge.
        Rect rect17 = new Rect(0, Screen.height * 5 / 6, Screen.width / 4, Screen.height / 6);
        Rect rect18 = new Rect(Screen.width / 4, Screen.height * 5 / 6, Screen.width / 4, Screen.height / 6);
        Rect rect19 = new Rect(Screen.width / 2, Screen.height * 5 / 6, Screen.width / 4, Screen.height / 6);
        Rect rect20 = new Rect(Screen.width * 3 / 4, Screen.height * 5 / 6, Screen.width / 4, Screen.height / 6);

            guiStyle.normal.background = seviye;
            GUI.Box(seviyerect, string.Empty,guiStyle);

            // Cells drawn from here until the next swap use the first checkerboard color.
            guiStyle.normal.background = yellow;

            // Each cell repeats the same four steps, and only the number differs. Setting
            // levelChosen does not stop later cells being drawn in this call; it hides the grid
            // from the next call on.
            if (GUI.Button(rect1, "1", guiStyle))
            {

                levelChosen = true;
                // These lookups need starting_time and shape_creator on this same GameObject.
                GetComponent<starting_time>().stopscript = false;
                GetComponent<shape_creator>().level = 1;
                // level is stored before gelecek runs, so anything gelecek reads from level
                // already holds the choice.
                GetComponent<shape_creator>().gelecek();

            }
            // Level 3, third column of the first row.
            if (GUI.Button(rect3, "3", guiStyle))
            {

                levelChosen = true;
                GetComponent<starting_time>().stopscript = false;
                GetComponent<shape_creator>().level = 3;
                GetComponent<shape_creator>().gelecek();
            }
            // Level 6, second column of the second row.
            if (GUI.Button(rect6, "6", guiStyle))
            {

                levelChosen = true;
                GetComponent<starting_time>().stopscript = false;
                GetComponent<shape_creator>().level = 6;
                GetComponent<shape_creator>().gelecek();
                
            }
            if (GUI.Button(rect8, "8", guiStyle))
            {

                levelChosen = true;
                GetComponent<starting_time>().stopscript = false;
                GetComponent<shape_creator>().level = 8;
                GetComponent<shape_creator>().gelecek();
               

            }
            // Level 9, first column of the third row.
            if (GUI.Button(rect9, "9", guiStyle))
            {

                levelChosen = true;
                GetComponent<starting_time>().stopscript = false;
                GetComponent<shape_creator>().level = 9;
                GetComponent<shape_creator>().gelecek();
  
            }
            if (GUI.Button(rect11, "11", guiStyle))
            {

                levelChosen = true;
                GetComponent<starting_time>().stopscript = false;
                GetComponent<shape_creator>().level = 11;
                GetComponent<shape_creator>().gelecek();

            }
            if (GUI.Button(rect14, "14", guiStyle))
            {

                levelChosen = true;
                GetComponent<starting_time>().stopscript = false;
                GetComponent<shape_creator>().level = 14;
                GetComponent<shape_creator>().gelecek();
                

            }
            if (GUI.Button(rect16, "16", guiStyle))
            {

                levelChosen = true;
                GetComponent<starting_time>().stopscript = false;
                GetComponent<shape_creator>().level = 16;
                GetComponent<shape_creator>().gelecek();
      
            }
            if (GUI.Button(rect17, "17", guiStyle))
            {

                levelChosen = true;
                GetComponent<starting_time>().stopscript = false;
                GetComponent<shape_creator>().level = 17;
                GetComponent<shape_creator>().gelecek();
          
            }

            if (GUI.Button(rect19, "19", guiStyle))
            {

                levelChosen = true;
                GetComponent<starting_time>().stopscript = false;
                GetComponent<shape_creator>().level = 19;
                GetComponent<shape_creator>().gelecek();
       
            }
            // The remaining cells take the second color; drawing order does not move any cell,
            // since each has a fixed rect.
            guiStyle.normal.background = yellow2;

            // Level 2, second column of the first row, between the first-color cells 1 and 3.
            if (GUI.Button(rect2, "2", guiStyle))
            {

                levelChosen = true;
                GetComponent<starting_time>().stopscript = false;
                GetComponent<shape_creator>().level = 2;
                GetComponent<shape_creator>().gelecek();
            }
            if (GUI.Button(rect4, "4", guiStyle))
            {

                levelChosen = true;
                GetComponent<starting_time>().stopscript = false;
                GetComponent<shape_creator>().level = 4;
                GetComponent<shape_creator>().gelecek();
            }
            // Level 5, first column of the second row.
            if (GUI.Button(rect5, "5", guiStyle))
            {

                levelChosen = true;
                GetComponent<starting_time>().stopscript = false;
                GetComponent<shape_creator>().level = 5;
                GetComponent<shape_creator>().gelecek();
                
            }
            if (GUI.Button(rect7, "7", guiStyle))
            {

                levelChosen = true;
                GetComponent<starting_time>().stopscript = false;
                GetComponent<shape_creator>().level = 7;
                GetComponent<shape_creator>().gelecek();
               

            }
            if (GUI.Button(rect10, "10", guiStyle))
            {

                levelChosen = true;
                GetComponent<starting_time>().stopscript = false;
                GetComponent<shape_creator>().level = 10;
                GetComponent<shape_creator>().gelecek();
  
            }
            if (GUI.Button(rect12, "12", guiStyle))
            {

                levelChosen = true;
                GetComponent<starting_time>().stopscript = false;
                GetComponent<shape_creator>().level = 12;
                GetComponent<shape_creator>().gelecek();

            }
            if (GUI.Button(rect13, "13", guiStyle))
            {

                levelChosen = true;
                GetComponent<starting_time>().stopscript = false;
                GetComponent<shape_creator>().level = 13;
                GetComponent<shape_creator>().gelecek();
                

            }
            if (GUI.Button(rect15, "15", guiStyle))
            {

                levelChosen = true;
                GetComponent<starting_time>().stopscript = false;
                GetComponent<shape_creator>().level = 15;
                GetComponent<shape_creator>().gelecek();
      
            }
            if (GUI.Button(rect18, "18", guiStyle))
            {

                levelChosen = true;
                GetComponent<starting_time>().stopscript = false;
                GetComponent<shape_creator>().level = 18;
                GetComponent<shape_creator>().gelecek();
          
            }

            // Last cell, level 20, at the bottom-right corner of the grid.
            if (GUI.Button(rect20, "20", guiStyle))
            {

                levelChosen = true;
                GetComponent<starting_time>().stopscript = false;
                GetComponent<shape_creator>().level = 20;
                GetComponent<shape_creator>().gelecek();
       
            }

        }
	}
}
