using UnityEngine;
using UnityEngine.SceneManagement;

public class re_initialize : MonoBehaviour
{
    private int cnt;
    // Start is called before the first frame update
    private void Start()
    {

    }

    /// Update is called once per frame
    void Update()
    {
        //初期化（2s）
        if (Input.GetKey(KeyCode.Space))
        {
            cnt++;
        }
        else
        {
            cnt = 0;
        }

        // Space must be held unbroken for more than 120 frames, about 2 seconds at 60 fps.
        // Releasing it restarts the count.
        if (cnt > 2 * 60)
        {
            GM.instance.stage = 0;
            GM.instance.count = 0;//敵の変化のためのカウント
            GM.instance.enemyHP_max = 1200;//最大HP
            GM.instance.enemyHP = 0;//ボス敵のbl受けた回数


            GM.instance.char_num = 1;//自分の残機
            GM.instance.char_bomb = 3;//自分のボム
            GM.instance.e_bl_angle = Quaternion.identity;//movepatternでよう
            GM.instance.e_bl_spd = 0.0f;
            GM.instance.e_bl_num = 0;
            GM.instance.char_muteki_cnt = 0;
            GM.instance.char_bomb_cnt = 0;
            GM.instance.char_sleep = 0;

            // Values are reset before the load so TITLE starts from them.
            SceneManager.LoadScene("TITLE");
        }

    }
}
