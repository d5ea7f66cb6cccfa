/*
 * Bursts a timed bullet into a spread of sub_bullet copies at evenly spaced angles over 180
 * degrees from a random start, then destroys it; it is also removed early by the same area and
 * state checks as other bullets.
 */
using UnityEngine;

public class bullet_b1_1_1 : MonoBehaviour
{
    public GameObject sub_bullet;
    int rnd_num;
    int cnt;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        cnt++;
        if(cnt >= 120)
        {
            rnd_num = Random.Range(0, 180);
            // The shot count is 2 plus one per full 40 stages: stage 85 gives 2 + 80/40 = 4.
            for (int i = 0; i < (2 + (GM.instance.stage - (GM.instance.stage % 40)) / 40); ++i)
            {
                // Integer math spaces shots by 180/count: 4 shots starting at 30 give 30, 75, 120
                // and 165 degrees.
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0, 0, (rnd_num + 180 * i / (2 + (GM.instance.stage - (GM.instance.stage % 40)) / 40)));
                Instantiate(sub_bullet, this.transform.position, GM.instance.e_bl_angle);
            }

            Destroy(this.gameObject);
        }

        if(this.transform.position.x > 900 ||
            this.transform.position.x < -100 ||
            this.transform.position.y > 900 ||
            this.transform.position.y < -100 || GM.instance.count < 180 ||
            GM.instance.char_muteki_cnt > 0)
        {
            Destroy(this.gameObject);
        }
    }
}
