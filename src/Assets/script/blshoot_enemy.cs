/*
 * Spawns enemy bullet patterns from the object this script is attached to, picking one pattern on
 * each Update from GM.instance.bl_pattern. Every pattern waits until GM.instance.count is at least
 * 180. Most then fire on counts that are multiples of a period that shrinks as GM.instance.stage
 * grows, and the number of bullets per volley grows with stage. Each spawn first writes its
 * rotation into the shared GM.instance.e_bl_angle and then passes it to Instantiate, so that write
 * must come just before the call. Aimed patterns read GM.instance.char_position or
 * GM.instance.enemy_position, and most place bullets at or around this object's Rigidbody2D
 * position.
 */
using UnityEngine;
using System;
using Random = UnityEngine.Random;

public class blshoot_enemy : MonoBehaviour
{
    /// <summary>
    /// Prefabs cloned by the patterns; bullet_enemy_1 is also reused by enemy_bullet6,
    /// enemy_bullet8 and enemy_bullet9.
    /// </summary>
    public GameObject bullet_enemy_1;
    public GameObject bullet_enemy_2;
    public GameObject bullet_enemy_3;
    public GameObject bullet_enemy_4;
    public GameObject bullet_enemy_5;
    public GameObject bullet_enemy_6;
    public GameObject bullet_enemy_7;
    public GameObject bullet_enemy_8;
    public GameObject bullet_enemy_9;
    public GameObject bullet_enemy_10;
    public GameObject bullet_enemy_11;
    public GameObject bullet_enemy_12;
    public GameObject bullet_enemy_13;
    /// <summary>
    /// Random start angle or jitter in degrees for the current volley, drawn again for each volley.
    /// </summary>
    private int rnd_num;
    /// <summary>
    /// Random x spawn coordinate, used only by enemy_bullet9.
    /// </summary>
    private int rnd_num_2;
    /// <summary>
    /// Fixed angle offset for enemy_bullet2: 45 below stage 50 and 42 from stage 50 on.
    /// </summary>
    private int delta;
    /// <summary>
    /// Radius of the shape around this object used by enemy_bullet7 and enemy_bullet10; it is set
    /// to 80 before each use.
    /// </summary>
    private int size;
    /// <summary>
    /// Scratch direction vector shared by enemy_bullet2, enemy_bullet6 and enemy_bullet7;
    /// enemy_bullet7 reads it on entry, so it can still hold a value from an earlier call or
    /// another pattern.
    /// </summary>
    private Vector2 vangle;
    /// <summary>
    /// Supplies the spawn origin, or the centre of the spawn shape, for all patterns except
    /// enemy_bullet9.
    /// </summary>
    private Rigidbody2D rb2d_e;
    /// <summary>
    /// Scratch spawn position for patterns that do not fire from the object's own origin.
    /// </summary>
    private Vector2 b_position;

    private void Start()
    {
        // Cached once, and each pattern reads its position at the moment it spawns.
        rb2d_e = GetComponent<Rigidbody2D>();
        // Seeds Unity's global random generator with the current millisecond (0 to 999), which
        // also affects any other code that draws from UnityEngine.Random.
        Random.InitState(DateTime.Now.Millisecond);
    }

    private void Update()
    {
        // Any bl_pattern outside 1 to 10, including 0 or negative values, falls back to the first
        // pattern; the switch below then matches no case, so only one pattern runs per call.
        if(GM.instance.bl_pattern != 1 && GM.instance.bl_pattern != 2 && GM.instance.bl_pattern != 3 &&
            GM.instance.bl_pattern != 4 && GM.instance.bl_pattern != 5 && GM.instance.bl_pattern != 6 &&
            GM.instance.bl_pattern != 7 && GM.instance.bl_pattern != 8 && GM.instance.bl_pattern != 9 &&
            GM.instance.bl_pattern != 10)
        {
            enemy_bullet1();
        }

        // Pattern numbers do not map to method numbers in order: 3 runs enemy_bullet10, 7 runs
        // enemy_bullet8, 8 runs enemy_bullet9, 9 runs enemy_bullet7 and 10 runs enemy_bullet3.
        switch (GM.instance.bl_pattern)
        {
            case 1:
                enemy_bullet1();
                break;

            case 2:
                enemy_bullet2();
                break;

            case 3:
                enemy_bullet10();
                break;

            case 4:
                enemy_bullet4();
                break;

            case 5:
                enemy_bullet5();
                break;

            case 6:
                enemy_bullet6();
                break;

            case 7:
                enemy_bullet8();
                break;

            case 8:
                enemy_bullet9();
                break;

            case 9:
                enemy_bullet7();
                break;

            case 10:
                enemy_bullet3();
                break;
        }
    }

    /// <summary>
    /// Fires a fan of bullets spanning 180 degrees from a random start angle. stage - stage % 10
    /// rounds the stage down to a multiple of ten, so difficulty steps every ten stages; at stage
    /// 37 that gives 30, a period of 30 - 6 = 24 and 20 + 6 = 26 bullets.
    /// </summary>
    private void enemy_bullet1()
    {
        if (GM.instance.count >= 180 && GM.instance.count % (30 - (GM.instance.stage - (GM.instance.stage % 10)) / 5) == 0)
        {
            rnd_num = Random.Range(0, 180);
            for (int i = 0; i < (20 + (GM.instance.stage - (GM.instance.stage % 10)) / 5); ++i)
            {
                // Every operand is an int, so 180 * i / n truncates; with 20 bullets and rnd_num
                // 50 the angles are 50, 59, 68 and so on up to 221.
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0, 0, (rnd_num + 180 * i / (20 + (GM.instance.stage - (GM.instance.stage % 10)) / 5)));
                Instantiate(bullet_enemy_1, rb2d_e.position, GM.instance.e_bl_angle);
            }
        }
    }

    /// <summary>
    /// Fires a small spread aimed relative to the line between this object and char_position, once
    /// every 90 minus half the stage rounded down to ten count steps, which is every 90 at stage 0.
    /// </summary>
    private void enemy_bullet2()
    {
        if (GM.instance.count >= 180 && GM.instance.count % (90 - (GM.instance.stage - (GM.instance.stage % 10)) / 2) == 0)
        {
            // Random.Range with int arguments excludes the upper bound, so the jitter runs from -5
            // to 4 degrees.
            rnd_num = Random.Range(-5, 5);
            if(GM.instance.stage < 50)
            {
                delta = 45;
            }
            else
            {
                delta = 42;
            }
            // Vector from the character to this object, the opposite direction to the vector built
            // in enemy_bullet6.
            vangle.x = this.transform.position.x - GM.instance.char_position.x;
            vangle.y = this.transform.position.y - GM.instance.char_position.y;
            // The bullet count steps every fifty stages: 4 below stage 50, 5 from 50 to 99.
            for (int i = 0; i < (4 + (GM.instance.stage - (GM.instance.stage % 50)) / 50); ++i)
            {
                // Mathf.Atan2 returns radians, and the factor 90 / PI turns that into half the
                // angle in degrees. The terms 80 * i / n and 40 * i / n are truncated separately;
                // with n = 4, bullet i = 1 adds 20 + 10 = 30 degrees, so bullets sit 30 degrees
                // apart before the offset, jitter and aim are added.
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0, 0, rnd_num + delta + 80 * i / (4 + (GM.instance.stage - (GM.instance.stage % 50)) / 50) + Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI + 40 * i / (4 + (GM.instance.stage - (GM.instance.stage % 50)) / 50));
                Instantiate(bullet_enemy_2, rb2d_e.position, GM.instance.e_bl_angle);
            }
        }
    }

    /// <summary>
    /// Uses the same half-circle fan as enemy_bullet1 at a much shorter period: 7 at stage 0,
    /// dropping by one every twenty stages. The volley has 6 bullets plus one more every fifteen
    /// stages.
    /// </summary>
    private void enemy_bullet3()
    {
        if (GM.instance.count >= 180 && GM.instance.count % (7 - (GM.instance.stage - (GM.instance.stage % 20)) / 20) == 0)
        {
            rnd_num = Random.Range(0, 180);
            for (int i = 0; i < (6 + (GM.instance.stage - (GM.instance.stage % 15)) / 15); ++i)
            {
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0, 0, (rnd_num + 180 * i / (6 + (GM.instance.stage - (GM.instance.stage % 15)) / 15)));
                Instantiate(bullet_enemy_3, rb2d_e.position, GM.instance.e_bl_angle);
            }
        }
    }

    /// <summary>
    /// Half-circle fan whose random start is limited to 0 to 59 degrees; at stage 20 the period is
    /// 70 - 4 = 66 and the fan has 12 + 2 = 14 bullets.
    /// </summary>
    private void enemy_bullet4()
    {
        if (GM.instance.count >= 180 && GM.instance.count % (70 - (GM.instance.stage - (GM.instance.stage % 10)) / 5) == 0)
        {
            rnd_num = Random.Range(0, 60);
            for (int i = 0; i < (12 + (GM.instance.stage - (GM.instance.stage % 10)) / 10); ++i)
            {
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0, 0, (rnd_num + 180 * i / (12 + (GM.instance.stage - (GM.instance.stage % 10)) / 10)));
                Instantiate(bullet_enemy_4, rb2d_e.position, GM.instance.e_bl_angle);
            }
        }
    }

    /// <summary>
    /// Half-circle fan of bullet_enemy_5; at stage 40 the period is 50 - 40 / 4 = 40 and the fan
    /// has 10 + 30 / 15 = 12 bullets.
    /// </summary>
    private void enemy_bullet5()
    {
        if (GM.instance.count >= 180 && GM.instance.count % (50 - (GM.instance.stage - (GM.instance.stage % 10)) / 4) == 0)
        {
            rnd_num = Random.Range(0, 180);
            for (int i = 0; i < (10 + (GM.instance.stage - (GM.instance.stage % 15)) / 15); ++i)
            {
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0, 0, (rnd_num + 180 * i / (10 + (GM.instance.stage - (GM.instance.stage % 15)) / 15)));
                Instantiate(bullet_enemy_5, rb2d_e.position, GM.instance.e_bl_angle);
            }
        }
    }

    /// <summary>
    /// Runs two independent timers: a half-circle fan of bullet_enemy_1 and a single bullet_enemy_6
    /// aimed toward char_position.
    /// </summary>
    private void enemy_bullet6()
    {
        if (GM.instance.count >= 180 && GM.instance.count % (40 - (GM.instance.stage - (GM.instance.stage % 10)) / 10) == 0)
        {
            rnd_num = Random.Range(0, 180);
            for (int i = 0; i < (10 + (GM.instance.stage - (GM.instance.stage % 15)) / 15); ++i)
            {
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0, 0, (rnd_num + 180 * i / (10 + (GM.instance.stage - (GM.instance.stage % 15)) / 15)));
                Instantiate(bullet_enemy_1, rb2d_e.position, GM.instance.e_bl_angle);
            }
        }

        // Vector from this object to the character, computed on every call even when neither
        // volley fires.
        vangle.x = -this.transform.position.x + GM.instance.char_position.x;
        vangle.y = -this.transform.position.y + GM.instance.char_position.y;
        // At stage 0 the aimed shot fires every 10 count steps, four times as often as the fan's
        // period of 40.
        if (GM.instance.count >= 180 && GM.instance.count % (10- (GM.instance.stage - (GM.instance.stage % 20)) / 20) == 0)
        {
            // Uses the same 90 / PI factor as enemy_bullet2, so the rotation is half the aiming
            // angle in degrees.
            GM.instance.e_bl_angle.eulerAngles = new Vector3(0, 0, Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI);
            Instantiate(bullet_enemy_6, rb2d_e.position, GM.instance.e_bl_angle);
        }
    }

    /// <summary>
    /// Spawns bullets along five straight segments whose endpoints lie on a circle of radius size
    /// around this object, each rotated by its offset from GM.instance.enemy_position. Each loop
    /// step places one bullet on every segment at fraction i / n of its length, with n = 10 plus
    /// one per fifteen stages. That division is floating-point because the cosine difference is a
    /// float, so i = 0 sits on a start point and a segment's end point is never reached; it is the
    /// next segment's start.
    /// </summary>
    private void enemy_bullet7()
    {
        // The period is 120 minus a fifth of the stage rounded down to ten; this block fires on
        // multiples of the period and the block below fires halfway between them.
        if (GM.instance.count >= 180 && GM.instance.count % (120 - (GM.instance.stage - (GM.instance.stage % 10)) / 5) == 0)
        {
            size = 80;
            for (int i = 0; i < (10 + (GM.instance.stage - (GM.instance.stage % 15)) / 15); ++i)
            {
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0, 0, Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI);
                // The first segment keeps y fixed because sin(0.1π) equals sin(0.9π), so that edge
                // is horizontal.
                b_position = new Vector2(rb2d_e.position.x + size * (Mathf.Cos(0.1f * Mathf.PI) + (Mathf.Cos((0.1f + 0.8f) * Mathf.PI) - Mathf.Cos(0.1f * Mathf.PI)) * i / (10 + (GM.instance.stage - (GM.instance.stage % 15)) / 15)),
                    rb2d_e.position.y + size * Mathf.Sin(0.1f * Mathf.PI)
                    );
                // The offset repeats the spawn-position expression, so the rotation matches the
                // point where the bullet is placed.
                vangle.x = rb2d_e.position.x + size * (Mathf.Cos(0.1f * Mathf.PI) + (Mathf.Cos((0.1f + 0.8f) * Mathf.PI) - Mathf.Cos(0.1f * Mathf.PI)) * i / (10 + (GM.instance.stage - (GM.instance.stage % 15)) / 15)) - GM.instance.enemy_position.x;
                vangle.y = rb2d_e.position.y + size * Mathf.Sin(0.1f * Mathf.PI) - GM.instance.enemy_position.y;
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0, 0, Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI);
                Instantiate(bullet_enemy_7, b_position, GM.instance.e_bl_angle);

                // Corner angles step by 0.8π: 0.1π, then 0.9π, then 1.7π.
                b_position = new Vector2(rb2d_e.position.x + size * (Mathf.Cos((0.1f + 0.8f) * Mathf.PI) + (Mathf.Cos((0.1f + 2 * 0.8f) * Mathf.PI) - Mathf.Cos((0.1f + 0.8f) * Mathf.PI)) * i / (10 + (GM.instance.stage - (GM.instance.stage % 15)) / 15)),
                    rb2d_e.position.y + size * (Mathf.Sin((0.1f + 0.8f) * Mathf.PI) + (Mathf.Sin((0.1f + 2 * 0.8f) * Mathf.PI) - Mathf.Sin((0.1f + 0.8f) * Mathf.PI)) * i / (10 + (GM.instance.stage - (GM.instance.stage % 15)) / 15)));
                vangle.x = rb2d_e.position.x + size * (Mathf.Cos((0.1f + 0.8f) * Mathf.PI) + (Mathf.Cos((0.1f + 2 * 0.8f) * Mathf.PI) - Mathf.Cos((0.1f + 0.8f) * Mathf.PI)) * i / (10 + (GM.instance.stage - (GM.instance.stage % 15)) / 15)) - GM.instance.enemy_position.x;
                vangle.y = rb2d_e.position.y + size * (Mathf.Sin((0.1f + 0.8f) * Mathf.PI) + (Mathf.Sin((0.1f + 2 * 0.8f) * Mathf.PI) - Mathf.Sin((0.1f + 0.8f) * Mathf.PI)) * i / (10 + (GM.instance.stage - (GM.instance.stage % 15)) / 15)) - GM.instance.enemy_position.y;
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0, 0, Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI);
                Instantiate(bullet_enemy_7, b_position, GM.instance.e_bl_angle);

                // The later segments use the literal angles 1.5707964 and 4.0840707 radians as
                // endpoints, and the last segment closes back to 0.1π.
                b_position = new Vector2(rb2d_e.position.x + size * (Mathf.Cos((0.1f + 2 * 0.8f) * Mathf.PI) + (Mathf.Cos(1.5707964f) - Mathf.Cos((0.1f + 2 * 0.8f) * Mathf.PI)) * i / (10 + (GM.instance.stage - (GM.instance.stage % 15)) / 15)),
                    rb2d_e.position.y + size * (Mathf.Sin((0.1f + 2 * 0.8f) * Mathf.PI) + (Mathf.Sin(1.5707964f) - Mathf.Sin((0.1f + 2 * 0.8f) * Mathf.PI)) * i / (10 + (GM.instance.stage - (GM.instance.stage % 15)) / 15)));
                vangle.x = rb2d_e.position.x + size * (Mathf.Cos((0.1f + 2 * 0.8f) * Mathf.PI) + (Mathf.Cos(1.5707964f) - Mathf.Cos((0.1f + 2 * 0.8f) * Mathf.PI)) * i / (10 + (GM.instance.stage - (GM.instance.stage % 15)) / 15)) - GM.instance.enemy_position.x;
                vangle.y = rb2d_e.position.y + size * (Mathf.Sin((0.1f + 2 * 0.8f) * Mathf.PI) + (Mathf.Sin(1.5707964f) - Mathf.Sin((0.1f + 2 * 0.8f) * Mathf.PI)) * i / (10 + (GM.instance.stage - (GM.instance.stage % 15)) / 15)) - GM.instance.enemy_position.y;
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0, 0, Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI);
                Instantiate(bullet_enemy_7, b_position, GM.instance.e_bl_angle);

                b_position = new Vector2(rb2d_e.position.x + size * (Mathf.Cos(1.5707964f) + (Mathf.Cos(4.0840707f) - Mathf.Cos(1.5707964f)) * i / (10 + (GM.instance.stage - (GM.instance.stage % 15)) / 15)),
                    rb2d_e.position.y + size * (Mathf.Sin(1.5707964f) + (Mathf.Sin(4.0840707f) - Mathf.Sin(1.5707964f)) * i / (10 + (GM.instance.stage - (GM.instance.stage % 15)) / 15)));
                vangle.x = rb2d_e.position.x + size * (Mathf.Cos(1.5707964f) + (Mathf.Cos(4.0840707f) - Mathf.Cos(1.5707964f)) * i / (10 + (GM.instance.stage - (GM.instance.stage % 15)) / 15)) - GM.instance.enemy_position.x;
                vangle.y = rb2d_e.position.y + size * (Mathf.Sin(1.5707964f) + (Mathf.Sin(4.0840707f) - Mathf.Sin(1.5707964f)) * i / (10 + (GM.instance.stage - (GM.instance.stage % 15)) / 15)) - GM.instance.enemy_position.y;
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0, 0, Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI);
                Instantiate(bullet_enemy_7, b_position, GM.instance.e_bl_angle);

                b_position = new Vector2(rb2d_e.position.x + size * (Mathf.Cos(4.0840707f) + (Mathf.Cos(0.1f * Mathf.PI) - Mathf.Cos(4.0840707f)) * i / (10 + (GM.instance.stage - (GM.instance.stage % 15)) / 15)),
                    rb2d_e.position.y + size * (Mathf.Sin(4.0840707f) + (Mathf.Sin(0.1f * Mathf.PI) - Mathf.Sin(4.0840707f)) * i / (10 + (GM.instance.stage - (GM.instance.stage % 15)) / 15)));
                vangle.x = rb2d_e.position.x + size * (Mathf.Cos(4.0840707f) + (Mathf.Cos(0.1f * Mathf.PI) - Mathf.Cos(4.0840707f)) * i / (10 + (GM.instance.stage - (GM.instance.stage % 15)) / 15)) - GM.instance.enemy_position.x;
                vangle.y = rb2d_e.position.y + size * (Mathf.Sin(4.0840707f) + (Mathf.Sin(0.1f * Mathf.PI) - Mathf.Sin(4.0840707f)) * i / (10 + (GM.instance.stage - (GM.instance.stage % 15)) / 15)) - GM.instance.enemy_position.y;
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0, 0, Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI);
                Instantiate(bullet_enemy_7, b_position, GM.instance.e_bl_angle);
            }
        }

        // Fires when count % period equals half the period (integer division); at stage 0 that is
        // counts 180, 300 and 420, while the first block fires at 240 and 360.
        if (GM.instance.count >= 180 && GM.instance.count % (120 - (GM.instance.stage - (GM.instance.stage % 10)) / 5) == (120 - (GM.instance.stage - (GM.instance.stage % 10)) / 5) / 2)
        {
            size = 80;
            for (int i = 0; i < (10 + (GM.instance.stage - (GM.instance.stage % 15)) / 15); ++i)
            {
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0, 0, Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI);
                b_position = new Vector2(rb2d_e.position.x + size * (Mathf.Cos(0.1f * Mathf.PI) + (Mathf.Cos((0.1f + 0.8f) * Mathf.PI) - Mathf.Cos(0.1f * Mathf.PI)) * i / (10 + (GM.instance.stage - (GM.instance.stage % 15)) / 15)),
                    rb2d_e.position.y + size * Mathf.Sin(0.1f * Mathf.PI)
                    );
                vangle.x = rb2d_e.position.x + size * (Mathf.Cos(0.1f * Mathf.PI) + (Mathf.Cos((0.1f + 0.8f) * Mathf.PI) - Mathf.Cos(0.1f * Mathf.PI)) * i / (10 + (GM.instance.stage - (GM.instance.stage % 15)) / 15)) - GM.instance.enemy_position.x;
                vangle.y = rb2d_e.position.y + size * Mathf.Sin(0.1f * Mathf.PI) - GM.instance.enemy_position.y;
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0, 0, Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI);
                // Uses the same geometry as the first block but spawns bullet_enemy_8, so the two
                // volleys alternate prefabs.
                Instantiate(bullet_enemy_8, b_position, GM.instance.e_bl_angle);

                b_position = new Vector2(rb2d_e.position.x + size * (Mathf.Cos((0.1f + 0.8f) * Mathf.PI) + (Mathf.Cos((0.1f + 2 * 0.8f) * Mathf.PI) - Mathf.Cos((0.1f + 0.8f) * Mathf.PI)) * i / (10 + (GM.instance.stage - (GM.instance.stage % 15)) / 15)),
                    rb2d_e.position.y + size * (Mathf.Sin((0.1f + 0.8f) * Mathf.PI) + (Mathf.Sin((0.1f + 2 * 0.8f) * Mathf.PI) - Mathf.Sin((0.1f + 0.8f) * Mathf.PI)) * i / (10 + (GM.instance.stage - (GM.instance.stage % 15)) / 15)));
                vangle.x = rb2d_e.position.x + size * (Mathf.Cos((0.1f + 0.8f) * Mathf.PI) + (Mathf.Cos((0.1f + 2 * 0.8f) * Mathf.PI) - Mathf.Cos((0.1f + 0.8f) * Mathf.PI)) * i / (10 + (GM.instance.stage - (GM.instance.stage % 15)) / 15)) - GM.instance.enemy_position.x;
                vangle.y = rb2d_e.position.y + size * (Mathf.Sin((0.1f + 0.8f) * Mathf.PI) + (Mathf.Sin((0.1f + 2 * 0.8f) * Mathf.PI) - Mathf.Sin((0.1f + 0.8f) * Mathf.PI)) * i / (10 + (GM.instance.stage - (GM.instance.stage % 15)) / 15)) - GM.instance.enemy_position.y;
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0, 0, Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI);
                Instantiate(bullet_enemy_8, b_position, GM.instance.e_bl_angle);

                b_position = new Vector2(rb2d_e.position.x + size * (Mathf.Cos((0.1f + 2 * 0.8f) * Mathf.PI) + (Mathf.Cos(1.5707964f) - Mathf.Cos((0.1f + 2 * 0.8f) * Mathf.PI)) * i / (10 + (GM.instance.stage - (GM.instance.stage % 15)) / 15)),
                    rb2d_e.position.y + size * (Mathf.Sin((0.1f + 2 * 0.8f) * Mathf.PI) + (Mathf.Sin(1.5707964f) - Mathf.Sin((0.1f + 2 * 0.8f) * Mathf.PI)) * i / (10 + (GM.instance.stage - (GM.instance.stage % 15)) / 15)));
                vangle.x = rb2d_e.position.x + size * (Mathf.Cos((0.1f + 2 * 0.8f) * Mathf.PI) + (Mathf.Cos(1.5707964f) - Mathf.Cos((0.1f + 2 * 0.8f) * Mathf.PI)) * i / (10 + (GM.instance.stage - (GM.instance.stage % 15)) / 15)) - GM.instance.enemy_position.x;
                vangle.y = rb2d_e.position.y + size * (Mathf.Sin((0.1f + 2 * 0.8f) * Mathf.PI) + (Mathf.Sin(1.5707964f) - Mathf.Sin((0.1f + 2 * 0.8f) * Mathf.PI)) * i / (10 + (GM.instance.stage - (GM.instance.stage % 15)) / 15)) - GM.instance.enemy_position.y;
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0, 0, Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI);
                Instantiate(bullet_enemy_8, b_position, GM.instance.e_bl_angle);

                b_position = new Vector2(rb2d_e.position.x + size * (Mathf.Cos(1.5707964f) + (Mathf.Cos(4.0840707f) - Mathf.Cos(1.5707964f)) * i / (10 + (GM.instance.stage - (GM.instance.stage % 15)) / 15)),
                    rb2d_e.position.y + size * (Mathf.Sin(1.5707964f) + (Mathf.Sin(4.0840707f) - Mathf.Sin(1.5707964f)) * i / (10 + (GM.instance.stage - (GM.instance.stage % 15)) / 15)));
                vangle.x = rb2d_e.position.x + size * (Mathf.Cos(1.5707964f) + (Mathf.Cos(4.0840707f) - Mathf.Cos(1.5707964f)) * i / (10 + (GM.instance.stage - (GM.instance.stage % 15)) / 15)) - GM.instance.enemy_position.x;
                vangle.y = rb2d_e.position.y + size * (Mathf.Sin(1.5707964f) + (Mathf.Sin(4.0840707f) - Mathf.Sin(1.5707964f)) * i / (10 + (GM.instance.stage - (GM.instance.stage % 15)) / 15)) - GM.instance.enemy_position.y;
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0, 0, Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI);
                Instantiate(bullet_enemy_8, b_position, GM.instance.e_bl_angle);

                b_position = new Vector2(rb2d_e.position.x + size * (Mathf.Cos(4.0840707f) + (Mathf.Cos(0.1f * Mathf.PI) - Mathf.Cos(4.0840707f)) * i / (10 + (GM.instance.stage - (GM.instance.stage % 15)) / 15)),
                    rb2d_e.position.y + size * (Mathf.Sin(4.0840707f) + (Mathf.Sin(0.1f * Mathf.PI) - Mathf.Sin(4.0840707f)) * i / (10 + (GM.instance.stage - (GM.instance.stage % 15)) / 15)));
                vangle.x = rb2d_e.position.x + size * (Mathf.Cos(4.0840707f) + (Mathf.Cos(0.1f * Mathf.PI) - Mathf.Cos(4.0840707f)) * i / (10 + (GM.instance.stage - (GM.instance.stage % 15)) / 15)) - GM.instance.enemy_position.x;
                vangle.y = rb2d_e.position.y + size * (Mathf.Sin(4.0840707f) + (Mathf.Sin(0.1f * Mathf.PI) - Mathf.Sin(4.0840707f)) * i / (10 + (GM.instance.stage - (GM.instance.stage % 15)) / 15)) - GM.instance.enemy_position.y;
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0, 0, Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI);
                Instantiate(bullet_enemy_8, b_position, GM.instance.e_bl_angle);
            }
        }
    }

    /// <summary>
    /// Half-circle fan that spawns two prefabs, bullet_enemy_1 and bullet_enemy_9, at every angle,
    /// so each volley has twice as many objects as angles.
    /// </summary>
    private void enemy_bullet8()
    {
        if (GM.instance.count >= 180 && GM.instance.count % (40 - (GM.instance.stage - (GM.instance.stage % 10)) / 5) == 0)
        {
            rnd_num = Random.Range(0, 180);
            // 16 angles at stage 0, plus one more every ten stages.
            for (int i = 0; i < (16 + (GM.instance.stage - (GM.instance.stage % 10)) / 10); ++i)
            {
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0, 0, (rnd_num + 180 * i / (16 + (GM.instance.stage - (GM.instance.stage % 10)) / 10)));
                Instantiate(bullet_enemy_1, rb2d_e.position, GM.instance.e_bl_angle);
                Instantiate(bullet_enemy_9, rb2d_e.position, GM.instance.e_bl_angle);
            }
        }
    }

    /// <summary>
    /// Fires one bullet per volley from a random point on a fixed line rather than from this
    /// object.
    /// </summary>
    private void enemy_bullet9()
    {
        // The stage is rounded down to ten but divided by 20, so the period stays 7 through stage
        // 19 and then drops by one at stages 20, 40 and so on.
        if (GM.instance.count >= 180 && GM.instance.count % (7 - (GM.instance.stage - (GM.instance.stage % 10)) / 20) == 0)
        {

            rnd_num = Random.Range(0, 10);
            // x is drawn from 200 to 579 and y is fixed at 650, independent of where this object
            // is; the rotation is 130 to 139 degrees.
            rnd_num_2 = Random.Range(200, 580);
            GM.instance.e_bl_angle.eulerAngles = new Vector3(0, 0, 130 + rnd_num);
            b_position.x = rnd_num_2;
            b_position.y = 650;
            Instantiate(bullet_enemy_1, b_position, GM.instance.e_bl_angle);
        }
    }

    /// <summary>
    /// Fires one bullet on every even count from a point tracing a Lissajous curve around this
    /// object. The curve uses sine frequencies 2 and 3 on a phase of count * 2 degrees, wrapped to
    /// 360.
    /// </summary>
    private void enemy_bullet10()
    {
        size = 80;
        if (GM.instance.count >= 180 && GM.instance.count % 2 == 0)
        {
            rnd_num = Random.Range(0, 10);
            GM.instance.e_bl_angle.eulerAngles = new Vector3(0, 0, 130 + rnd_num);
            // At count 200 the phase is 400 % 360 = 40 degrees, so the offset is 80 * sin(80°) ≈
            // 78.8 in x and 80 * sin(120°) ≈ 69.3 in y.
            b_position.x = rb2d_e.position.x + size * Mathf.Sin(2 * ((GM.instance.count * 2) % 360) * Mathf.PI / 180);
            b_position.y = rb2d_e.position.y + size * Mathf.Sin(3 * ((GM.instance.count * 2) % 360) * Mathf.PI / 180);
            Instantiate(bullet_enemy_10, b_position, GM.instance.e_bl_angle);
        }
    }
}
