/*
 * Drives the player's Rigidbody2D velocity from the arrow keys each frame, with LeftShift for slow
 * movement. It writes the current position into GM's char_position, which the proximity bullet
 * reads.
 */
using UnityEngine;

public class char_move : MonoBehaviour
{
    //騎士メラの変数

    //速さ
    public float speed;
    //rigidbodyと繋げる奴
    private Rigidbody2D rb2d;

    // Start is called before the first frame update
    private void Start()
    {
        //rigidbodyと繋がる
        rb2d = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    private void Update()
    {
        //移動量の変数用意
        float speed_h = 0.0f;
        float speed_v = 0.0f;

        //方向キー
        if (Input.GetKey(KeyCode.RightArrow) && !Input.GetKey(KeyCode.LeftArrow))
        {
            // Each axis moves only when exactly one of its two keys is held; pressing both leaves
            // that axis at zero.
            speed_h = speed;
        }
        if (Input.GetKey(KeyCode.LeftArrow) && !Input.GetKey(KeyCode.RightArrow))
        {
            speed_h = -speed;
        }
        if (Input.GetKey(KeyCode.UpArrow) && !Input.GetKey(KeyCode.DownArrow))
        {
            speed_v = speed;
        }
        if (Input.GetKey(KeyCode.DownArrow) && !Input.GetKey(KeyCode.UpArrow))
        {
            speed_v = -speed;
        }

        //shiftで低速移動
        if (Input.GetKey(KeyCode.LeftShift))
        {
            // Slow mode divides the speed by 2.5, so a speed of 5 becomes 2.
            speed_h /= 2.5f;
            speed_v /= 2.5f;
        }

        //斜め下がるかもしれないので斜めは2の平方根で割る
        if ((Input.GetKey(KeyCode.RightArrow) && Input.GetKey(KeyCode.UpArrow)) || (Input.GetKey(KeyCode.LeftArrow) && Input.GetKey(KeyCode.UpArrow)) ||
            (Input.GetKey(KeyCode.RightArrow) && Input.GetKey(KeyCode.DownArrow) || (Input.GetKey(KeyCode.LeftArrow) && Input.GetKey(KeyCode.DownArrow))))
        {
            // Dividing by the square root of 2 keeps diagonal speed equal to straight speed: (5,5)
            // becomes about (3.54,3.54), a length of 5.
            speed_h /= 1.41421356f;
            speed_v /= 1.41421356f;
        }

        //自機スリープ中の動け無さ
        if (GM.instance.char_sleep > 0)
        {
            // While sleeping, the position is pinned to (395,150) every frame, overriding any
            // movement.
            transform.position = new Vector2(395.0f, 150.0f);
        }

        //自機が動く
        rb2d.velocity = new Vector2(speed_h, speed_v);

        //自機毎時の座標の更新
        GM.instance.char_position = new Vector2(transform.position.x, transform.position.y);




    }
}
