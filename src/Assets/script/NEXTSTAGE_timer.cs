using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class NEXTSTAGE_timer : MonoBehaviour
{
    Text nexttime;

    // Start is called before the first frame update
    void Start()
    {
        nexttime = GetComponent<Text>();
        nexttime.text = null;
    }

    // Update is called once per frame
    void Update()
    {
        if (GM.instance.count >= 1 && GM.instance.count <= 180) //移行画面待機
        {
            nexttime.text = "STANDBY...   " + (((180 - GM.instance.count) / 60) + 1).ToString();
        }
        else
        {
            nexttime.text = null;
        }
    }
}
