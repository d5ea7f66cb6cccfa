/*
 * Handles a hit from a collider tagged enemy_bullet while not invincible: spends two bombs if it
 * can, otherwise a life, and loads the RESULT scene when neither is left.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class atarihantei : MonoBehaviour
{
    Rigidbody2D rb2D;

    string e_bl_tag = "enemy_bullet"; //タグ

    void OnTriggerEnter2D(Collider2D collision)
    {
        // char_muteki_cnt is nonzero during GM's 120-frame invincibility timer, so hits then are
        // ignored.
        if (GM.instance.char_muteki_cnt == 0 && collision.tag == e_bl_tag)
        {
            if (GM.instance.char_bomb >= 2) //ボムが2発以上あったら
            {
                GM.instance.char_bomb -= 2;
                GM.instance.char_muteki_cnt += 1;
                GM.instance.char_bomb_cnt += 1;
            }
            else if (GM.instance.char_num >= 1) //残機があったなら
            {
                GM.instance.char_num--;
                // A lost life refills three bombs; e.g. with 1 bomb and 1 life, a hit leaves 0
                // lives and 4 bombs.
                GM.instance.char_bomb += 3;
                GM.instance.char_muteki_cnt += 1; //被弾時もボムを打った扱い
                GM.instance.char_sleep += 1;
            }
            else //ゲームオーバーならリザルト画面へ
            {
                SceneManager.LoadScene("RESULT");
            }
        }
    }

    void OnTriggerStay2D(Collider2D collision)
    {
    }

    // Start is called before the first frame update
    void Start()
    {
        rb2D = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
    }
}
