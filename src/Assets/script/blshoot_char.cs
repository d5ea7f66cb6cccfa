/*
 * Fires the player's shots and bombs from this body's position: while Z is held, five bullets
 * every other frame, and X spends a bomb when one remains and the player is not invincible.
 */
using UnityEngine;

public class blshoot_char : MonoBehaviour
{
    public GameObject bullet_char;
    private Rigidbody2D rb2d;
    int count;

    Quaternion angle = Quaternion.identity;

    // Start is called before the first frame update
    void Start()
    {
        count = 0;
        rb2d = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        //通常弾発射
        if (Input.GetKey(KeyCode.Z) && count % 2 == 0)
        {
            if (Input.GetKey(KeyCode.LeftShift) == false) //拡散弾
            {
                for (int i = 0; i < 5; i++)
                {
                    // Spread shot at 76, 83, 90, 97 and 104 degrees.
                    angle.eulerAngles = new Vector3(0, 0, 76 + 7 * i);
                    Instantiate(bullet_char, rb2d.position, angle);
                }
            }
            else //集弾
            {
                for (int i = 0; i < 5; i++)
                {
                    // Focused shot at 82, 86, 90, 94 and 98 degrees, a narrower fan.
                    angle.eulerAngles = new Vector3(0, 0, 82 + 4 * i);
                    Instantiate(bullet_char, rb2d.position, angle);
                }
            }
        }

        if (GM.instance.char_bomb >= 1 && Input.GetKey(KeyCode.X) && GM.instance.char_muteki_cnt == 0)
        {
            // Starting both GM timers at 1 gives 120 frames of invincibility.
            GM.instance.char_muteki_cnt += 1;
            GM.instance.char_bomb_cnt += 1;
            GM.instance.char_bomb--;
        }

        count++;
    }
}
