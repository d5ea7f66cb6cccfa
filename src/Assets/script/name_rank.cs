/*
 * Loads score, extra score and name for 16 slots from PlayerPrefs. Missing entries default to 0
 * and RANDOMER. Start then writes the names of slots 0 to 14, one per line, into the Text on the
 * same object.
 */
using UnityEngine;
using UnityEngine.UI;

public class name_rank : MonoBehaviour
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
            // The keys are a prefix plus the slot index, for example SCORE0 through SCORE15.
            rank_score[i] = PlayerPrefs.GetInt("SCORE" + i, 0);
            rank_exscore[i] = PlayerPrefs.GetInt("EX_SCORE" + i, 0);
            rank_name[i] = PlayerPrefs.GetString("NAME" + i, "RANDOMER");
        }
        TEXT = GetComponent<Text>();
       
        // The lines are joined with no trailing newline, giving 15 rows that line up with the
        // extra-score column built the same way.
        TEXT.text = rank_name[0] + "\n"+
                    rank_name[1] + "\n"+
                    rank_name[2] + "\n"+
                    rank_name[3] + "\n"+
                    rank_name[4] + "\n"+
                    rank_name[5] + "\n"+
                    rank_name[6] + "\n"+
                    rank_name[7] + "\n"+
                    rank_name[8] + "\n"+
                    rank_name[9] + "\n"+
                    rank_name[10] + "\n"+
                    rank_name[11] + "\n"+
                    rank_name[12] + "\n"+
                    rank_name[13] + "\n"+
                    rank_name[14];
    }


    /// Update is called once per frame
    void Update()
    {
        
    }
}
