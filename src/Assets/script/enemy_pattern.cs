using UnityEngine;
using UnityEngine.SceneManagement;

/*
 * 種類………直発弾
 *          直発弾上下版
 *          直発弾左右版
 * 
 * 
 * 発射数 	……1 2 3
 * 発射位置 ……E E A
 * 
 * b1〜10で通常攻撃
 * パターン1 1 E ベクトルランダム 
 * パターン2 1 A 即進行
 * パターン3 1 A 4方向
 * パターン4 1 A 上下
 * パターン5 8 A 2方向ランダム
 * パターン6 1 E 上下
 * パターン7 2 E 42.5ズレ重なり合う高速直進
 * パターン8 3 E 60度ズレ〼43.5ズレ
 * パターン9 1 E 上下ずつズレ
 * 
 * 
 * 残キャラボムは自機プレハブで
 * 
 */
public class enemy_pattern : MonoBehaviour
{
    //敵の抽象化
    private Rigidbody2D rb2d;

    //chartbulletTag
    private string charbulletTag = "char_bullet";
    //HP実装
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == charbulletTag)
        {
            GM.instance.enemyHP -= 1;
            // Each player bullet that touches takes 1 HP, even during standby.
            Destroy(collision.gameObject);
        }
    }
    //起動時に最大HPまでもどすやつ
    void Start()
    {
        //rigidbodyと繋がる
        rb2d = GetComponent<Rigidbody2D>();
        //HP実装
        GM.instance.enemyHP = GM.instance.enemyHP_max * 5;
        //変数初期化
        GM.instance.stage = 0;
        GM.instance.count = 0;
    }


    /// Update is called once per frame
    void Update()
    {
        //カウントがスタートした時に下のHPを下げきって負けるように調整して開始
        if (GM.instance.count == 1)
        {
            GM.instance.stage += 1;
            // Five times the max HP through standby, so hits before count 180 cannot end the
            // stage.
            GM.instance.enemyHP = GM.instance.enemyHP_max * 5;
        }

        //開始3秒後（色調整も）
        if (GM.instance.count == 180)
        {
            GM.instance.enemyHP = GM.instance.enemyHP_max;
        }

        //HPがなくなったとき
        if (GM.instance.count > 180 && GM.instance.enemyHP <= 0)
        {
            //ステージが100以上なら終了
            if (GM.instance.stage >= 100)
            {
                GM.instance.stage = 101;
                SceneManager.LoadScene("RESULT");
            }
            else
            {
                //ランダムでパターン抽選
                GM.instance.bl_pattern = Random.Range(1, 10);
                // The int Range excludes 10, so patterns 1 to 9. The increment below leaves count
                // at 1, so the next frame starts the next stage.
                GM.instance.count = 0;
            }
        }





        //当たりカウント
        GM.instance.count++;



    }
}
