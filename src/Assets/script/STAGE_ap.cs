using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class STAGE_ap : MonoBehaviour
{
    Text stage_tex;

    int old_stage_tex;

    // Start is called before the first frame update
    void Start()
    {
        stage_tex = GetComponent<Text>();

        if (stage_tex != null && GM.instance != null) //ステージカウント
        {
            stage_tex.text = GM.instance.stage.ToString();
        }

    }

    // Update is called once per frame
    void Update()
    {
        if (stage_tex != null && GM.instance != null && old_stage_tex != GM.instance.stage) //画面上のステージ数字が今日のステージでなかったら
        {
            stage_tex.text = GM.instance.stage.ToString();
            old_stage_tex = GM.instance.stage;
        }
    }
}
