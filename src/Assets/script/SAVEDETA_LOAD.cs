using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SAVEDETA_LOAD : MonoBehaviour
{
    int maxrank = 16; //ランク数

    int[] rank_score; //ランクスコア
    int[] rank_exscore; //ランクexスコア
    string[] rank_name; //ランク名

    // Start is called before the first frame update
    void Start()
    {
        rank_score = new int[maxrank];
        rank_exscore = new int[maxrank];
        rank_name = new string[maxrank];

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
    }
}
