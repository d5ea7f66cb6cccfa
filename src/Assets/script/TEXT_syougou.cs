/*
 * Chooses a result-screen title string each frame from GM.instance.stage in bands of ten stages.
 * Stage 100 has its own line, and stages past 100 pick one of two lines by an ex score taken once
 * at Start from lives and bombs.
 */
using UnityEngine;
using UnityEngine.UI;

public class TEXT_syougou : MonoBehaviour
{
    Text syougou;
    int exscore;

    // Start is called before the first frame update
    void Start()
    {
        syougou = GetComponent<Text>();
        // Uses the same weighting as the ranking's ex score: 4 per remaining life plus 1 per bomb.
        // It is read only once, so later GM changes don't alter it.
        exscore = GM.instance.char_num * 4 + GM.instance.char_bomb;
    }

    // Update is called once per frame
    void Update()
    {
        //リザルト画面のテキストコミュニケーションアルゴリズム バージョン1.0
        if (GM.instance.stage <= 11)
        {
            syougou.text = "千里の道も一歩より...頑張れ!";
        }

        // The checks are separate ifs with non-overlapping ranges, so at most one assigns per
        // frame; e.g. stage 35 matches only the 31 to 41 band.
        if (GM.instance.stage > 11 && GM.instance.stage <= 21)
        {
            syougou.text = "駆け出しシューター";
        }

        if (GM.instance.stage > 21 && GM.instance.stage <= 31)
        {
            syougou.text = "伸びしろの塊";
        }

        if (GM.instance.stage > 31 && GM.instance.stage <= 41)
        {
            syougou.text = "まずまずの腕前";
        }

        if (GM.instance.stage > 41 && GM.instance.stage <= 51)
        {
            syougou.text = "中級シューター";
        }

        if (GM.instance.stage > 51 && GM.instance.stage <= 61)
        {
            syougou.text = "なかなかの腕前";
        }

        if (GM.instance.stage > 61 && GM.instance.stage <= 71)
        {
            syougou.text = "上級シューター";
        }

        if (GM.instance.stage > 71 && GM.instance.stage <= 81)
        {
            syougou.text = "弾幕STGうま";
        }

        if (GM.instance.stage > 81 && GM.instance.stage <= 91)
        {
            syougou.text = "君弾幕STG上手いねぇ!";
        }

        if (GM.instance.stage > 91 && GM.instance.stage <= 99)
        {
            syougou.text = "限界への挑戦";
        }

        if (GM.instance.stage == 100)
        {
            syougou.text = "実質完全制覇でしょ(笑)";
        }

        if (GM.instance.stage >= 101 && exscore <= 6)
        {
            syougou.text = "祝完全制覇、祝人間卒業";
        }

        if (GM.instance.stage >= 101 && exscore == 7)
        {
            syougou.text = "神の領域";
        }
    }
}
