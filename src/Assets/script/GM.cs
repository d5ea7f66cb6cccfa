/*
 * Holds game state shared through the static instance and kept across scene loads. Awake keeps the
 * first copy and resets its fields, Start hands frame timing to a coroutine that paces each frame
 * to Frame_rate, and Update advances timers that other scripts start at 1, clearing each after its
 * limit.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GM : MonoBehaviour
{
    /// <summary>
    /// Set by the first GM to wake; other scripts reach the shared state through it.
    /// </summary>
    public static GM instance;

    private float currentFrameTime;

    public float Frame_rate = 60;

    public int stage; //ステージ番号
    public int count; //カウント

    public int enemyHP_max;
    public int enemyHP;

    public int char_num; //キャラ残機
    public int char_bomb; //キャラボム数

    public Quaternion e_bl_angle;
    public float e_bl_spd;
    public float e_bl_base_spd;

    public Vector2 char_position;
    public Vector2 enemy_position;

    public int e_bl_num;
    public int char_muteki_cnt;
    public int char_bomb_cnt;
    public int char_sleep;

    public int bl_pattern;

    void Awake()
    {
        if (null == instance)
        {
            instance = this;
            DontDestroyOnLoad(this.gameObject);
        }
        else
        {
            Destroy(this.gameObject);
        }

        this.stage = 0;
        this.count = 0;
        this.enemyHP_max = 1200;
        this.enemyHP = 0;
        this.char_num = 1;
        this.char_bomb = 3;
        e_bl_angle = Quaternion.identity;
        e_bl_spd = 0;
        e_bl_num = 0;
        Frame_rate = 60; //目標フレーム
        char_muteki_cnt = 0;
        char_bomb_cnt = 0;
        char_sleep = 0;
        enemy_position = new Vector2(395, 490);

        bl_pattern = 0;
    }

    void Start()
    {
        QualitySettings.vSyncCount = 0; //垂直同期
        Application.targetFrameRate = 9999; //読み込むフレーム数の最大値(たぶんこれで最大)
        currentFrameTime = Time.realtimeSinceStartup; //現在の時刻入れる
        StartCoroutine("WaitForNextFrame");
    }

    private IEnumerator WaitForNextFrame()
    {
        while (true)
        {
            yield return new WaitForEndOfFrame();
            // The target moves by 1/Frame_rate, about 0.0167 s at 60, from the last target rather
            // than from now, so a late frame gets a shorter wait.
            currentFrameTime += 1.0f / Frame_rate; //その時間にフレーム目標時間を加算していく
            var t = Time.realtimeSinceStartup;
            // Sleeps all but the last 10 ms, e.g. 16.7 ms left sleeps 6 ms after truncation, and
            // the loop below spins out the rest; when already late, nothing waits.
            var sleepTime = currentFrameTime - t - 0.01f;
            if (sleepTime > 0)
                System.Threading.Thread.Sleep((int)(sleepTime * 1000));
            while (t < currentFrameTime) //現在の時間が待ち時間ないなら
                t = Time.realtimeSinceStartup;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if(count < 180) //ステージ移行時短期敵弾全消し
        {
            e_bl_num = 0;
        }

        //ステージ移行時無敵・ボム消失猶予
        if (char_muteki_cnt > 0)
        {
            // A timer started at 1 counts up each frame and is cleared once it passes 120, so it
            // stays nonzero for 120 frames.
            char_muteki_cnt++;
        }

        if (char_muteki_cnt > 120)
        {
            char_muteki_cnt = 0;
        }

        if (char_bomb_cnt > 0)
        {
            char_bomb_cnt++;
        }

        if (char_bomb_cnt > 120)
        {
            char_bomb_cnt = 0;
        }

        //残機減少猶予
        if(char_sleep > 0)
        {
            char_sleep++;
        }

        if(char_sleep > 90)
        {
            char_sleep = 0;
        }
    }
}
