/*
 * Enemy bullet that starts at rest and accelerates gently to a capped speed for maxcnt frames. It
 * then accelerates harder to a higher cap. Higher stages shorten the first phase, and the bullet
 * is destroyed under the shared checks.
 */
using UnityEngine;

public class bullet_b4_4 : MonoBehaviour
{
    private float speed;
    private Vector2 move_delta;
    private int cnt;
    private int maxcnt;
    // Start is called before the first frame update
    private void Start()
    {
        speed = 0.0f;
        // The five ranges cover every stage value without overlap: below 30 gives 60 frames, and
        // 85 or more gives 26.
        if(GM.instance.stage < 30)
        {
            maxcnt = 60;
        }
        if (GM.instance.stage >= 30 && GM.instance.stage < 50)
        {
            maxcnt = 50;
        }
        if (GM.instance.stage >= 50 && GM.instance.stage < 70)
        {
            maxcnt = 42;
        }
        if (GM.instance.stage >= 70 && GM.instance.stage < 85)
        {
            maxcnt = 34;
        }
        if (GM.instance.stage >= 85)
        {
            maxcnt = 26;
        }
    }

    /// Update is called once per frame
    void Update()
    {
        if (cnt < maxcnt)
        {
            // At stage 0 the speed gains 0.03 times the base per frame and reaches its 0.8 cap
            // after about 27 frames, holding there until frame 60.
            speed += GM.instance.e_bl_base_spd * 0.03f;
            if (speed >= GM.instance.e_bl_base_spd * (0.8f + GM.instance.stage / 60f))
            {
                speed = GM.instance.e_bl_base_spd * (0.8f + GM.instance.stage / 60f);
            }
        }
        else
        {
            // The second phase adds 0.05 times the base per frame. Its cap is 1.5 plus stage/30,
            // for example 2.5 times the base at stage 30.
            speed += GM.instance.e_bl_base_spd * 0.05f;
            if (speed >= GM.instance.e_bl_base_spd * (1.5f + GM.instance.stage / 30f))
            {
                speed = GM.instance.e_bl_base_spd * (1.5f + GM.instance.stage / 30f);
            }
        }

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
        // The counter increments last, so the first Update compares 0 with maxcnt.
        cnt++;


    }
}
