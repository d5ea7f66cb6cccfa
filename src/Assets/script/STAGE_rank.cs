/*
 * Loads sixteen ranking slots of score, extra score and name from PlayerPrefs once at start and
 * shows scores on this object's Text.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class STAGE_rank : MonoBehaviour
{
    private Text TEXT;

    int maxrank = 16;
    int[] rank_score;
    int[] rank_exscore;
    string[] rank_name;

    // Start is called before the first frame update
    void Start()
    {
        rank_score = new int[maxrank];
        rank_exscore = new int[maxrank];
        rank_name = new string[maxrank];

        // A slot never saved reads as score 0, extra score 0 and name RANDOMER.
        for (int i = 0; i < maxrank; i++) //ここでセーブデータの読み込み
        {
            rank_score[i] = PlayerPrefs.GetInt("SCORE" + i, 0);
            rank_exscore[i] = PlayerPrefs.GetInt("EX_SCORE" + i, 0);
            rank_name[i] = PlayerPrefs.GetString("NAME" + i, "RANDOMER");
        }

        TEXT = GetComponent<Text>();
        // Builds fifteen lines, one per score for slots 0 through 14 in stored order, with no
        // trailing newline.
        TEXT.text = rank_score[0] + "\n" + rank_score[1] + "\n" + rank_score[2] + "\n" + rank_score[3] + "\n" + rank_score[4] + "\n" + rank_score[5] + "\n" +
            rank_score[6] + "\n" + rank_score[7] + "\n" + rank_score[8] + "\n" + rank_score[9] + "\n" + rank_score[10] + "\n" + rank_score[11] + "\n" +
            rank_score[12] + "\n" + rank_score[13] + "\n" + rank_score[14];
    }

    // Update is called once per frame
    void Update()
    {
    }
}
