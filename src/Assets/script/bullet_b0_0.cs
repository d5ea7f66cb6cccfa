/*
 * Drives a curving enemy bullet: each frame it turns slightly, moves a stage-scaled distance along
 * its current z angle, and destroys itself when it leaves the play area or when GM's count or
 * char_muteki_cnt calls for it.
 */
using UnityEngine;

public class bullet_b0_0 : MonoBehaviour
{
    private float speed;
    private Vector2 move_delta;


    void Start()
    {

        // Speed rises 0.5% of base per stage: stage 0 gives base times 0.9, and stage 20 gives
        // base times 1.0.
        speed = GM.instance.e_bl_base_spd * (0.9f + GM.instance.stage / 200f);

        move_delta = new Vector2(speed * Mathf.Cos(this.transform.rotation.eulerAngles.z * Mathf.PI / 180),
                                speed * Mathf.Sin(this.transform.rotation.eulerAngles.z * Mathf.PI / 180));
    }


    void Update()
    {
        // The turn per frame is sin(count degrees)/2, so it stays between -0.5 and 0.5 degrees.
        this.transform.Rotate(0, 0, Mathf.Sin((GM.instance.count % 360) * Mathf.PI / 180) / 2);
        move_delta = new Vector2(speed * Mathf.Cos(this.transform.rotation.eulerAngles.z * Mathf.PI / 180),
                        speed * Mathf.Sin(this.transform.rotation.eulerAngles.z * Mathf.PI / 180));
        this.transform.Translate(move_delta);
        if (this.transform.position.x > 900 ||
            this.transform.position.x < -100 ||
            this.transform.position.y > 900 ||
            this.transform.position.y < -100 || GM.instance.count < 180 ||
            GM.instance.char_muteki_cnt > 0)
        {
            Destroy(this.gameObject);
        }
    }
}
