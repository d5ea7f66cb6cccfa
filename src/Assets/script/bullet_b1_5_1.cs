/*
 * Enemy bullet that flies straight at a stage-based speed. The first time it comes within 100
 * units of GM's stored player position, it drops to a third of its speed for the rest of its life.
 */
using UnityEngine;

public class bullet_b1_5_1 : MonoBehaviour
{
    private float speed;
    private Vector2 move_delta;

    private bool downspeed;

    // Start is called before the first frame update
    private void Start()
    {
        speed = GM.instance.e_bl_base_spd * (1.0f + GM.instance.stage / 80f);
    }

    /// Update is called once per frame
    void Update()
    {
        //近くまで行ったら1/3倍の低速化（1回のみ）
        if ((((transform.position.x - GM.instance.char_position.x) * (transform.position.x - GM.instance.char_position.x) +
                (transform.position.y - GM.instance.char_position.y) * (transform.position.y - GM.instance.char_position.y)) <= 10000.0f) &&
                !downspeed)
        {
            speed /= 3.0f;
            // Without this flag the speed would be divided by 3 again every frame while near the
            // player.
            downspeed = true;
        }


        // The heading is fixed, but the vector is rebuilt because speed can drop.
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


    }
}
