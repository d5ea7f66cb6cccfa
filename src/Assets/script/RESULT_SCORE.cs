using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class RESULT_SCORE : MonoBehaviour
{
    Text score;

    // Start is called before the first frame update
    void Start()
    {
        score = GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        if (GM.instance.stage > 101) //ステージ100越えたらステージ表示変更
        {
            GM.instance.stage = 101; //ストッパー
        }

        score.text = (GM.instance.stage - 1).ToString();
    }
}
