using UnityEngine;

/*
 * 　属性  :直進弾
 * 　 E　 :直進弾発射
 * b1で
 * 発射数 :1
 * 発射位置:E
 * b2で
 * 発射数 :1
 * 発射位置:A
 * b3で
 * 発射数 :2
 * 発射位置:A
 * b4で
 * 発射数 :2
 * 発射位置:A
 * b5で
 * 発射数 :1
 * 発射位置:E
 * 
 * 導火線付直進の上下
 */
public class bullet_e_b0_2 : MonoBehaviour
{
    public GameObject sub_bullet;

    /// <summary>
    /// Set once in Start as e_bl_base_spd × (0.6 + stage/200), so 0.6 times the base at stage 0 and
    /// 1.1 times at stage 100.
    /// </summary>
    private float speed;
    private Vector2 move_delta;
    // Start is called before the first frame update
    private void Start()
    {
        // StageやReNameを見て弾速を決める
        speed = GM.instance.e_bl_base_spd * (0.6f + GM.instance.stage / 200f);

        //niceベクトルの代入
        move_delta = new Vector2(speed * Mathf.Cos(transform.rotation.eulerAngles.z * Mathf.PI / 180.0f),
                    speed * Mathf.Sin(transform.rotation.eulerAngles.z * Mathf.PI / 180.0f));
    }

    /// Update is called once per frame
    void Update()
    {
        //弾の移動
        transform.Translate(move_delta);
        // From count 180, fires every 60 − (stage rounded down to tens)/5 frames; stage 37 gives
        // 54.
        if ((GM.instance.count >= 180) && (GM.instance.count % (60 - ((GM.instance.stage - GM.instance.stage % 10) / 5)) == 0))
        {
            // The shared e_bl_angle is rewritten for each child: one leaves at +30 degrees from
            // this heading, one at −30.
            GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, transform.rotation.eulerAngles.z + 30.0f);
            Instantiate(sub_bullet, transform.position, GM.instance.e_bl_angle);
            GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, transform.rotation.eulerAngles.z - 30.0f);
            Instantiate(sub_bullet, transform.position, GM.instance.e_bl_angle);

        }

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
