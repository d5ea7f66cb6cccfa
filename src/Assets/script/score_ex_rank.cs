/*
 * Loads the same 16 ranking slots from PlayerPrefs as the name list. It shows the extra scores of
 * slots 0 to 14, one per line, in the Text on this object. The display is built once in Start and
 * never refreshed.
 */
using UnityEngine;
using UnityEngine.UI;

public class score_ex_rank : MonoBehaviour
{
    private Text TEXT;
    private int[] rank_score;
    private int[] rank_exscore;
    private string[] rank_name;
    private int maxrank = 16;
    // Start is called before the first frame update
    private void Start()
    {
        rank_score = new int[maxrank];
        rank_exscore = new int[maxrank];
        rank_name = new string[maxrank];
        for (int i = 0; i < maxrank; i++)
        {
            // An unsaved slot reads as 0, so empty ranks show 0 rather than blank lines.
            rank_score[i] = PlayerPrefs.GetInt("SCORE" + i, 0);
            rank_exscore[i] = PlayerPrefs.GetInt("EX_SCORE" + i, 0);
            rank_name[i] = PlayerPrefs.GetString("NAME" + i, "RANDOMER");
        }
        TEXT = GetComponent<Text>();

        // String concatenation converts each int to text, and the rows match the order of the name
        // column.
        TEXT.text = rank_exscore[0] + "\n" +
                    rank_exscore[1] + "\n" +
                    rank_exscore[2] + "\n" +
                    rank_exscore[3] + "\n" +
                    rank_exscore[4] + "\n" +
                    rank_exscore[5] + "\n" +
                    rank_exscore[6] + "\n" +
                    rank_exscore[7] + "\n" +
                    rank_exscore[8] + "\n" +
                    rank_exscore[9] + "\n" +
                    rank_exscore[10] + "\n" +
                    rank_exscore[11] + "\n" +
                    rank_exscore[12] + "\n" +
                    rank_exscore[13] + "\n" +
                    rank_exscore[14];
    }


    /// Update is called once per frame
    void Update()
    {
        
    }
}
