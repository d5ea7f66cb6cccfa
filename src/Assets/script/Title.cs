using UnityEngine;
using UnityEngine.SceneManagement;

public class Title : MonoBehaviour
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

        if (Input.GetKey(KeyCode.Z) && WselectBlock) //メインへ
        {
            SceneManager.LoadScene("MAIN");
            WselectBlock = false;
        }

        if (Input.GetKey(KeyCode.X) && WselectBlock) //インフォメーションへ
        {
            SceneManager.LoadScene("INFORMATION");
            WselectBlock = false;
        }

        if (Input.GetKey(KeyCode.C) && WselectBlock) //ランキングへ
        {
            SceneManager.LoadScene("RANKING");
            WselectBlock = false;
        }
    }
}
