using UnityEngine;
using UnityEngine.UI;

public class RESULT_EXSCORE : MonoBehaviour
{
    Text exscore;

    // Start is called before the first frame update
    void Start()
    {
        exscore = GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        if (GM.instance.stage >= 101) //ステージが100越えていたらexスコア有効
        {
            exscore.text = (GM.instance.char_num * 4 + GM.instance.char_bomb).ToString();
        }
        else
        {
            exscore.text = "-";
        }
    }
}
