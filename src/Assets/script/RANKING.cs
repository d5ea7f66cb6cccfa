using UnityEngine;
using UnityEngine.SceneManagement;

public class RANKING : MonoBehaviour
{
    bool WselectBlock = true;

    // Start is called before the first frame update
    void Start()
    {
        WselectBlock = true;
    }

    // Update is called once per frame
    void Update()
    {
        WselectBlock = true;

        //左シフトキーを押したらタイトルへ
        if (Input.GetKey(KeyCode.LeftShift) && WselectBlock)
        {
            SceneManager.LoadScene("TITLE");
            WselectBlock = false;
        }
    }
}
