using UnityEngine;
using UnityEngine.UI;

public class player_NUM : MonoBehaviour
{
    private Text player_num;
    // Start is called before the first frame update
    private void Start()
    {
        player_num = GetComponent<Text>();
    }

    /// Update is called once per frame
    void Update()
    {
        // The star appears only when char_num is exactly 1.
        if (GM.instance.char_num == 1)
        {
            player_num.text = "PLAYER   ★";
        }
        else
        {
            player_num.text = "PLAYER   ";
        }
    }
}
