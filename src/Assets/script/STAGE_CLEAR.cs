using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class STAGE_CLEAR : MonoBehaviour
{
    Text text_stageCL;

    // Start is called before the first frame update
    void Start()
    {
        text_stageCL = GetComponent<Text>();
        text_stageCL.text = null;
    }

    // Update is called once per frame
    void Update()
    {
        if (GM.instance.count >= 1 && GM.instance.count <= 180 && GM.instance.stage%10 == 1 && GM.instance.stage != 1 && GM.instance.stage < 99) //移行画面待機
        {
            text_stageCL.text = (GM.instance.stage - 1).ToString() + "ステージ突破!!";
        }
        else
        {
            text_stageCL.text = null;
        }
    }
}
