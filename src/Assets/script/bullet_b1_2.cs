using UnityEngine;

/*
 * 　属性  :触発弾
 * 　 E　 :触発弾発射
 * b1で
 * 発射数 :1
 * 発射位置:E
 * b2で
 * 発射数 :1
 * 発射位置:A
 * b3で
 * 発射数 :8
 * 発射位置:A
 * b4で
 * 発射数 :2
 * 発射位置:E
 * b5で
 * 発射数 :2
 * 発射位置:E
 * スピードb1で全方向2倍
 */
public class bullet_b1_2 : MonoBehaviour
{
    /// <summary>
    /// Speed grows linearly with stage. At stage 0 it is half the base speed, and at stage 150 it
    /// equals the base speed (0.5 + 150/300).
    /// </summary>
    private float speed;
    private Vector2 move_delta;
    // Start is called before the first frame update
    private void Start()
    {
        // StageやReNameを見て弾速を決める
        speed = GM.instance.e_bl_base_spd * (0.5f + GM.instance.stage / 300f);

        //niceベクトルの代入
        move_delta = new Vector2(speed * Mathf.Cos(transform.rotation.eulerAngles.z * Mathf.PI / 180.0f),
                            speed * Mathf.Sin(transform.rotation.eulerAngles.z * Mathf.PI / 180.0f));

    }

    /// Update is called once per frame
    void Update()
    {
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
            // Removed when outside -100..900 on either axis, while count is below 180, or while
            // char_muteki_cnt is positive.
            Destroy(gameObject);
        }


    }
}
