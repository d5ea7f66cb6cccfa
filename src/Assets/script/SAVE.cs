/*
 * Runs the result-screen save of the ranking table. Start loads 16 ranks from PlayerPrefs and
 * works out this run's score from GM. Update waits for Space to be held, then ranker inserts the
 * run, GM's run values are reset, the table is written back and the title scene loads. The arrays
 * have one spare slot so the insertion shift can push the last rank out.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SAVE : MonoBehaviour
{
    Text name_text;

    int cnt;
    int maxrank = 16; //ランク数

    int score; //今日のスコア
    int ex_score; //今日のexスコア
    int bined_i;

    /// <summary>
    /// Set true just before ranker and cleared after the first insertion, so the loop goes on
    /// testing later slots but inserts only once.
    /// </summary>
    bool dbl_block = true; //内部処理用二重処理防壁

    int[] rank_score; //ランクスコア
    int[] rank_exscore; //ランクexスコア
    string[] rank_name; //ランク名

    // Start is called before the first frame update
    void Start()
    {
        // The stage counter is one past the stages cleared, e.g. stage 37 gives score 36.
        score = GM.instance.stage - 1;
        // Each remaining life is worth 4 and each bomb 1, e.g. 1 life and 3 bombs give 7.
        ex_score = GM.instance.char_bomb + GM.instance.char_num * 4;
        name_text = GetComponent<Text>();
        rank_score = new int[maxrank + 1];
        rank_exscore = new int[maxrank + 1];
        rank_name = new string[maxrank + 1];

        for (int i = 0; i < maxrank; i++) //ここでセーブデータの読み込み
        {
            rank_score[i] = PlayerPrefs.GetInt("SCORE" + i, 0);
            rank_exscore[i] = PlayerPrefs.GetInt("EX_SCORE" + i, 0);
            rank_name[i] = PlayerPrefs.GetString("NAME" + i, "RANDOMER");
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKey(KeyCode.Space)) //スペースが押させていたらセーブ
        {
            // Counts consecutive frames with Space down, so saving needs an unbroken hold.
            cnt++;
        }
        else //リセット
        {
            cnt = 0;
        }

        if (cnt > 120) //セーブ処理開始
        {
            dbl_block = true;
            ranker();

            GM.instance.stage = 0;
            GM.instance.count = 0;
            GM.instance.enemyHP_max = 1200;
            GM.instance.enemyHP = 0;
            GM.instance.char_num = 1;
            GM.instance.char_bomb = 3;
            GM.instance.e_bl_angle = Quaternion.identity;
            GM.instance.e_bl_spd = 0;
            GM.instance.e_bl_num = 0;
            GM.instance.char_muteki_cnt = 0;
            GM.instance.char_bomb_cnt = 0;
            GM.instance.char_sleep = 0;
            UnityEngine.Random.InitState(System.DateTime.Now.Millisecond);

            // Only indices 0 to maxrank-1 are written, so whatever was shifted into the spare slot
            // is dropped.
            for (int i = 0; i < maxrank; i++) //ここでセーブデータの書き込み
            {
                PlayerPrefs.SetInt("SCORE" + i, rank_score[i]);
                PlayerPrefs.SetInt("EX_SCORE" + i, rank_exscore[i]);
                PlayerPrefs.SetString("NAME" + i, rank_name[i]);
            }

            PlayerPrefs.Save();
            SceneManager.LoadScene("TITLE");
        }
    }

    /// <summary>
    /// Inserts the run at the first rank it strictly beats. A run with score 100 or more is
    /// compared by ex_score, and any other run by score, with its ex_score stored as 0. Lower
    /// entries shift down one, e.g. score 45 against [50, 40, 30, ...] lands at index 1 and 40
    /// moves to index 2. Ties place the new run below equal entries.
    /// </summary>
    int ranker()
    {
        if (score >= 100) //ステージクリア時のスコア計算
        {
            for (int i = 0; i < maxrank; i++)
            {
                if (ex_score > rank_exscore[i] && dbl_block)
                {
                    for (int j = maxrank; j > i; j--)
                    {
                        rank_score[j] = rank_score[j - 1];
                        rank_exscore[j] = rank_exscore[j - 1];
                        rank_name[j] = rank_name[j - 1];
                    }

                    rank_score[i] = score;
                    rank_exscore[i] = ex_score;
                    rank_name[i] = name_text.text;

                    dbl_block = false;
                }
            }
        }
        else //クリアしてない場合のスコア計算
        {
            for (int i = 0; i < maxrank; i++)
            {
                if (score > rank_score[i] && dbl_block)
                {
                    for (int j = maxrank; j > i; j--)
                    {
                        rank_score[j] = rank_score[j - 1];
                        rank_exscore[j] = rank_exscore[j - 1];
                        rank_name[j] = rank_name[j - 1];
                    }

                    rank_score[i] = score;
                    rank_exscore[i] = 0;
                    rank_name[i] = name_text.text;

                    dbl_block = false;
                }
            }
        }

        return 0;
    }
}
