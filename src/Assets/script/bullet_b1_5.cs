/*
 * Enemy bullet that slows every frame. When its speed reaches zero, it resets to the start speed
 * and turns by a random angle, then repeats. Besides the shared box, count and invincibility
 * checks, it also dies after 600 frames.
 */
using UnityEngine;

public class bullet_b1_5 : MonoBehaviour
{
    private float speed;
    private Vector2 move_delta;
    private int cnt;
    // Start is called before the first frame update
    private void Start()
    {
        speed = GM.instance.e_bl_base_spd * (1.1f + GM.instance.stage / 200f);

        move_delta = new Vector2(speed * Mathf.Cos(transform.rotation.eulerAngles.z * Mathf.PI / 180.0f),
                            speed * Mathf.Sin(transform.rotation.eulerAngles.z * Mathf.PI / 180.0f));

    }

    /// Update is called once per frame
    void Update()
    {
        cnt++;
        // The deceleration rises with stage: 0.03 per frame at stage 0 and 0.055 at stage 175.
        speed -= 0.025f * (1.2f + GM.instance.stage / 175f);
        if (speed <= 0.0f)
        {
            speed = GM.instance.e_bl_base_spd * (1.1f + GM.instance.stage / 200f);
            // The integer Range gives -179 to 179 degrees, because the upper bound is exclusive.
            transform.Rotate(0.0f, 0.0f, Random.Range(-179, 180));
        }


        // The vector is recomputed each frame since both speed and rotation change.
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
            (GM.instance.char_muteki_cnt > 0) ||
            (cnt >= 600))
        {
            Destroy(gameObject);
        }


    }


}
