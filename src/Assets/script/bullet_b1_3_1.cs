/*
 * Moves an enemy bullet forward at a speed set by stage. While cnt is 31 to 120 it turns 0.8
 * degrees clockwise each frame, 72 degrees over those 90 frames. It is destroyed under the same
 * box, count and invincibility checks as the other bullets.
 */
using UnityEngine;

public class bullet_b1_3_1 : MonoBehaviour
{
    private float speed;
    private Vector2 move_delta;
    private int cnt;
    // Start is called before the first frame update
    private void Start()
    {
        speed = GM.instance.e_bl_base_spd * (0.8f + GM.instance.stage / 200f);
    }

    /// Update is called once per frame
    void Update()
    {
        if (cnt > 30 && cnt <= 120)
        {
            transform.Rotate(0.0f, 0.0f, -0.8f);
        }
        //niceベクトルの代入
        move_delta = new Vector2(speed * Mathf.Cos(transform.rotation.eulerAngles.z * Mathf.PI / 180.0f),
                       speed * Mathf.Sin(transform.rotation.eulerAngles.z * Mathf.PI / 180.0f));
        //弾の移動
        transform.Translate(move_delta);

        //off screen判定
        if ((transform.position.x > 900.0f) ||
            (transform.position.x < -100.0f) ||
            (transform.position.y > 900.0f) ||
            (transform.position.y < -100.0f) ||
            (GM.instance.count < 180) ||
            (GM.instance.char_muteki_cnt > 0))
        {
            Destroy(gameObject);
        }
        // cnt rises after the checks, so the first Update sees 0.
        cnt++;


    }
}
