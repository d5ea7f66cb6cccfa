using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The example's scenes, loaded by name and driven by held keys and frames, each test from a clean state.
public class GameTests
{
    GM gm => GM.instance;

    public GameTests()
    {
        Engine.Reset();
        // GM.instance is static, so without clearing it gm would still return the previous test's
        // object.
        GM.instance = null;
        // A fresh temp file per test keeps rankings saved by one test out of the next.
        PlayerPrefs.file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
        Scenes.Register();
        Load("TITLE");
    }

    static void Load(string scene)
    {
        SceneManager.LoadScene(scene);
        Engine.Frame();
    }

    static void Play(int frames, params KeyCode[] keys)
    {
        // Keys stay held for every frame of this call and are released at its end, so Play(10)
        // runs ten frames with nothing pressed.
        foreach (KeyCode key in keys)
        {
            Input.Hold(key);
        }
        for (int i = 0; i < frames; i++)
        {
            Engine.Frame();
        }
        Input.ReleaseAll();
    }

    static T Find<T>() where T : Component
    {
        return Engine.Objects.Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);
    }

    static string Text<T>() where T : Component
    {
        // Reads the Text component on the object that carries T; Find gives null when none does,
        // and this line then throws.
        return Find<T>().GetComponent<Text>().text;
    }

    static GameObject[] Tagged(string tag)
    {
        return Engine.Objects.Where(o => o.tag == tag).ToArray();
    }

    static void Fire(GameObject prefab, Vector3 position)
    {
        UnityEngine.Object.Instantiate(prefab, position, Quaternion.identity);
    }

    static string Lines(Func<int, object> line)
    {
        // Fifteen lines with no trailing newline: Lines(i => 100 - i) gives 100 down to 86.
        return string.Join("\n", Enumerable.Range(0, 15).Select(line));
    }

    static void Rank(int i, int score, int exscore, string name)
    {
        // Rank(0, ...) writes SCORE0, EX_SCORE0 and NAME0.
        PlayerPrefs.SetInt("SCORE" + i, score);
        PlayerPrefs.SetInt("EX_SCORE" + i, exscore);
        PlayerPrefs.SetString("NAME" + i, name);
    }

    [Theory]
    [InlineData(KeyCode.Z, "MAIN")]
    [InlineData(KeyCode.X, "INFORMATION")]
    [InlineData(KeyCode.C, "RANKING")]
    [InlineData(KeyCode.Space, "TITLE")]
    public void Title_opens_the_scene_of_its_key(KeyCode key, string scene)
    {
        Play(1, key);
        Assert.Equal(scene, Engine.scene);
    }

    [Fact]
    public void Information_returns_to_title_on_left_shift()
    {
        Play(1, KeyCode.X);
        Play(10);
        Assert.Equal("INFORMATION", Engine.scene);
        Play(1, KeyCode.LeftShift);
        Assert.Equal("TITLE", Engine.scene);
    }

    [Fact]
    public void Ranking_shows_the_top_15_saved_entries_then_returns_to_title()
    {
        // Sixteen entries, indexes 0 to 15, are written, but the expected texts cover 0 to 14, so
        // P15 with score 85 must not appear.
        for (int i = 0; i < 16; i++)
        {
            Rank(i, 100 - i, 20 - i, "P" + i);
        }
        Play(1, KeyCode.C);
        Assert.Equal(Lines(i => 100 - i), Text<STAGE_rank>());
        Assert.Equal(Lines(i => "P" + i), Text<name_rank>());
        Assert.Equal(Lines(i => 20 - i), Text<score_ex_rank>());
        Play(1, KeyCode.LeftShift);
        Assert.Equal("TITLE", Engine.scene);
    }

    [Fact]
    public void GM_is_kept_across_scenes_paces_60_frames_a_second_and_counts_its_timers()
    {
        GM first = gm;
        Play(1, KeyCode.C);
        Play(1, KeyCode.LeftShift);
        // After TITLE loads again, GM must be the same object and sit on exactly one live object.
        Play(1);
        Assert.Same(first, gm);
        Assert.Single(Engine.Objects, o => o.GetComponent<GM>() != null);

        // The first 30 frames are untimed; at 60 frames a second the next 30 take 0.5 seconds, and
        // the bounds leave slack.
        Play(30);
        Stopwatch clock = Stopwatch.StartNew();
        Play(30);
        Assert.InRange(clock.Elapsed.TotalSeconds, 0.45, 0.9);

        // Going by the expected values, muteki and bomb counters reset to 0 at 120 and sleep at
        // 90, a counter below its limit grows by one, and muteki_cnt at 0 stays 0.
        gm.char_muteki_cnt = 120;
        gm.char_bomb_cnt = 119;
        gm.char_sleep = 90;
        Play(1);
        Assert.Equal((0, 120, 0), (gm.char_muteki_cnt, gm.char_bomb_cnt, gm.char_sleep));
        gm.char_sleep = 89;
        Play(1);
        Assert.Equal((0, 0, 90), (gm.char_muteki_cnt, gm.char_bomb_cnt, gm.char_sleep));
    }

    [Fact]
    public void Player_moves_by_the_arrows_slower_on_shift_and_diagonals_and_is_held_while_respawning()
    {
        Play(1, KeyCode.Z);
        Transform player = Find<char_move>().transform;
        Play(1, KeyCode.RightArrow);
        Play(1);
        Assert.Equal(400f, player.position.x, 3);
        Assert.Equal(400f, gm.char_position.x, 3);

        Play(1, KeyCode.LeftArrow, KeyCode.DownArrow, KeyCode.LeftShift);
        Vector2 velocity = player.GetComponent<Rigidbody2D>().velocity;
        // 300 is divided by 2.5 for LeftShift and by the square root of two on a diagonal: 300 /
        // 2.5 = 120 and 120 / 1.41421356 ≈ 84.85 per axis.
        Assert.Equal(-300 / 2.5f / 1.41421356f, velocity.x, 3);
        Assert.Equal(-300 / 2.5f / 1.41421356f, velocity.y, 3);

        // A nonzero char_sleep marks respawning, and despite RightArrow the player is expected at
        // (395, 150).
        gm.char_sleep = 1;
        Play(1, KeyCode.RightArrow);
        Play(1);
        Assert.Equal((395f, 150f), (player.position.x, player.position.y));
    }

    [Fact]
    public void Z_fires_a_spread_every_other_frame_and_X_spends_a_bomb_that_clears_the_enemy_bullets()
    {
        Play(1, KeyCode.Z);
        // The first Z frame only starts the game; two more give one spread of five bullets 7
        // degrees apart around 90.
        Play(2, KeyCode.Z);
        Assert.Equal(new float[] { 76, 83, 90, 97, 104 }, Tagged("char_bullet").Select(o => o.transform.rotation.eulerAngles.z).Order());
        // The next frame fires again; with LeftShift the five new bullets, after the first five in
        // Tagged order, are 4 degrees apart.
        Play(1, KeyCode.Z, KeyCode.LeftShift);
        Assert.Equal(new float[] { 82, 86, 90, 94, 98 }, Tagged("char_bullet").Skip(5).Select(o => o.transform.rotation.eulerAngles.z).Order());

        gm.count = 179;
        Play(1);
        Assert.NotEmpty(Tagged("enemy_bullet"));
        // X takes one of three bombs, sets char_muteki_cnt to 1 and removes every enemy bullet.
        Play(1, KeyCode.X);
        Assert.Equal((2, 1), (gm.char_bomb, gm.char_muteki_cnt));
        Assert.Empty(Tagged("enemy_bullet"));
        // A second X while char_muteki_cnt is nonzero spends nothing and plays no more particles.
        Play(1, KeyCode.X);
        Assert.Equal(2, gm.char_bomb);
        Assert.Equal(1, Find<ParticleSystem>().playCount);

        gm.char_muteki_cnt = 0;
        gm.char_bomb = 0;
        Play(1, KeyCode.X);
        Assert.Equal((0, 0), (gm.char_bomb, gm.char_muteki_cnt));
    }

    [Fact]
    public void Player_bullets_that_hit_take_the_enemy_HP_and_the_bar_follows()
    {
        Play(1, KeyCode.Z);
        gm.count = 180;
        Play(1);
        Assert.Equal(82000f, Find<HP>().transform.localScale.x);
        Fire(Find<blshoot_char>().bullet_char, Find<enemy_pattern>().transform.position);
        // Only the bullet placed on the enemy hits, taking one HP of 1200 and being removed.
        Fire(Find<blshoot_char>().bullet_char, new Vector3(100, 100, 0));
        Play(1);
        Assert.Equal(1199, gm.enemyHP);
        Assert.Single(Tagged("char_bullet"));
        // Integer arithmetic: 1199 * 82000 = 98318000, and / 1200 gives 81931 with the fraction
        // dropped.
        Assert.Equal(1199 * 82000 / 1200, Find<HP>().transform.localScale.x);
    }

    [Fact]
    public void Stage_flow_standby_then_HP_at_180_next_stage_at_0_HP_and_result_after_100()
    {
        Play(1, KeyCode.Z);
        Play(2);
        Assert.Equal((1, 6000), (gm.stage, gm.enemyHP));
        // HP stays at the standby 6000 on the frame from count 179 and becomes 1200 on the next.
        gm.count = 179;
        Play(1);
        Assert.Equal(6000, gm.enemyHP);
        Play(1);
        Assert.Equal(1200, gm.enemyHP);

        // At 0 HP the counter restarts at 1 with a new pattern from 1 to 9, and stage 2 starts at
        // 6000 a frame later.
        gm.enemyHP = 0;
        Play(1);
        Assert.Equal(1, gm.count);
        Assert.InRange(gm.bl_pattern, 1, 9);
        Play(1);
        Assert.Equal((2, 6000), (gm.stage, gm.enemyHP));

        // Clearing stage 99 stays in MAIN; clearing stage 100 opens RESULT with stage at 101.
        gm.stage = 99;
        gm.count = 200;
        gm.enemyHP = 0;
        Play(1);
        Assert.Equal("MAIN", Engine.scene);
        gm.stage = 100;
        gm.count = 200;
        gm.enemyHP = 0;
        Play(1);
        Assert.Equal(("RESULT", 101), (Engine.scene, gm.stage));
    }

    [Theory]
    [InlineData(0, 180, nameof(bullet_e_b1_1))]
    [InlineData(2, 180, nameof(bullet_b1_2))]
    [InlineData(3, 180, nameof(bullet_b0_0))]
    [InlineData(4, 210, nameof(bullet_b1_4))]
    [InlineData(5, 200, nameof(bullet_b1_5))]
    [InlineData(6, 180, nameof(bullet_b1_5_1))]
    [InlineData(7, 200, nameof(bullet_b1_3_1))]
    [InlineData(8, 182, nameof(bullet_e_b1_1))]
    [InlineData(9, 240, nameof(bullet_b4_4))]
    [InlineData(9, 180, nameof(bullet_e_b0_2))]
    [InlineData(10, 182, nameof(bullet_b1_3))]
    public void Enemy_patterns_fire_their_bullets_which_move_and_go_off_field_in_standby_and_while_invincible(int pattern, int count, string bullet)
    {
        // count - 1 is set so the next frame is the row's firing frame; pattern 9 has a row for
        // each of its two shots.
        Play(1, KeyCode.Z);
        gm.bl_pattern = pattern;
        gm.count = count - 1;
        Play(1);
        GameObject[] fired = Tagged("enemy_bullet").Where(o => o.name == bullet).ToArray();
        Assert.NotEmpty(fired);
        Vector3 start = fired[0].transform.position;
        Play(1);
        Assert.NotEqual((start.x, start.y), (fired[0].transform.position.x, fired[0].transform.position.y));

        // A copy placed at x 950 must be gone two frames later.
        Fire(fired[0], new Vector3(950, 300, 0));
        Play(2);
        Assert.DoesNotContain(Engine.Objects, o => o.transform.position.x > 900);
        // Count 50 falls in standby, which must clear enemy bullets; the pattern then fires again
        // to check invincibility clears them too.
        gm.count = 50;
        Play(1);
        Assert.Empty(Tagged("enemy_bullet"));
        gm.count = count - 1;
        Play(1);
        gm.char_muteki_cnt = 1;
        Play(1);
        Assert.Empty(Tagged("enemy_bullet"));
    }

    [Fact]
    public void Pattern_6_aims_its_shot_at_a_player_off_the_enemy_axis()
    {
        Play(1, KeyCode.Z);
        gm.bl_pattern = 6;
        gm.count = 179;
        Find<char_move>().transform.position = new Vector3(200, 150, 0);
        Play(1);
        Transform shot = Tagged("enemy_bullet").Single(o => o.name == nameof(bullet_b1_5_1)).transform;
        Vector3 start = shot.position;
        Play(1);
        // The angle of the shot's first move must match the angle from its start to the player, to
        // three decimals.
        Assert.Equal(Mathf.Atan2(150 - start.y, 200 - start.x), Mathf.Atan2(shot.position.y - start.y, shot.position.x - start.x), 3);
    }

    /// <summary>
    /// Rows: two bombs are spent at once; with one bomb a life goes, bombs become 4 and respawn
    /// starts; with no lives RESULT opens, bombs kept; a nonzero char_muteki_cnt ignores the hit.
    /// </summary>
    [Theory]
    [InlineData(2, 1, 0, 0, 1, false, "MAIN")]
    [InlineData(1, 1, 0, 4, 0, true, "MAIN")]
    [InlineData(1, 0, 0, 1, 0, false, "RESULT")]
    [InlineData(3, 1, 5, 3, 1, false, "MAIN")]
    public void An_enemy_bullet_on_the_player_spends_two_bombs_else_a_life_else_ends_the_game(int bomb, int lives, int muteki, int bomb_after, int lives_after, bool respawning, string scene)
    {
        Play(1, KeyCode.Z);
        (gm.char_bomb, gm.char_num, gm.char_muteki_cnt) = (bomb, lives, muteki);
        Fire(Find<blshoot_enemy>().bullet_enemy_1, Find<char_move>().transform.position);
        Play(1);
        Assert.Equal((bomb_after, lives_after, respawning, scene), (gm.char_bomb, gm.char_num, gm.char_sleep > 0, Engine.scene));
    }

    [Fact]
    public void HUD_shows_stage_bombs_lives_standby_and_scrolls_the_background()
    {
        Play(1, KeyCode.Z);
        Play(2);
        Assert.Equal("1", Text<STAGE_ap>());
        Assert.Equal("BOMB   ★★★", Text<bomb_NUM>());
        Assert.Equal("PLAYER   ★", Text<player_NUM>());
        Assert.Equal("STANDBY...   3", Text<NEXTSTAGE_timer>());
        Assert.Null(Text<STAGE_CLEAR>());
        // The two tiles are 840 apart, and a tile put at -349 is expected at 1330 after one frame.
        back[] tiles = Engine.Objects.Select(o => o.GetComponent<back>()).Where(b => b != null).ToArray();
        Assert.Equal((488f, 1328f), (tiles[0].transform.position.y, tiles[1].transform.position.y));
        tiles[0].transform.position = new Vector3(400, -349, 0);
        Play(1);
        Assert.Equal(1330f, tiles[0].transform.position.y);
    }

    /// <summary>
    /// Clear text shows only when stage - 1 is a nonzero multiple of ten; standby shows 3 for
    /// counts 1 and 50, 2 for 120, 1 for 121 and 180, nothing for 0 and 181.
    /// </summary>
    [Theory]
    [InlineData(11, 1, 3, "10ステージ突破!!", "STANDBY...   3")]
    [InlineData(91, 120, 0, "90ステージ突破!!", "STANDBY...   2")]
    [InlineData(21, 121, 6, "20ステージ突破!!", "STANDBY...   1")]
    [InlineData(1, 180, 7, null, "STANDBY...   1")]
    [InlineData(12, 50, 1, null, "STANDBY...   3")]
    [InlineData(99, 50, 2, null, "STANDBY...   3")]
    [InlineData(11, 181, 4, null, null)]
    [InlineData(11, 0, 5, null, null)]
    public void Stage_clear_standby_and_bomb_stars_show_within_their_bounds(int stage, int count, int bomb, string clear, string standby)
    {
        Play(1, KeyCode.Z);
        (gm.stage, gm.count, gm.char_bomb) = (stage, count - 1, bomb);
        Play(1);
        Assert.Equal(clear, Text<STAGE_CLEAR>());
        Assert.Equal(standby, Text<NEXTSTAGE_timer>());
        // Stars match char_bomb up to 6; with 7 bombs none show.
        Assert.Equal("BOMB   " + new string('★', bomb > 6 ? 0 : bomb), Text<bomb_NUM>());
    }

    [Fact]
    public void Holding_space_for_more_than_120_frames_quits_to_title_and_resets_GM()
    {
        Play(1, KeyCode.Z);
        // 120 frames of Space do nothing; the 121st quits, and GM is back at stage 0 with three
        // bombs though char_bomb was set to 1.
        Play(120, KeyCode.Space);
        Assert.Equal("MAIN", Engine.scene);
        gm.char_bomb = 1;
        Play(1, KeyCode.Space);
        Assert.Equal(("TITLE", 0, 3), (Engine.scene, gm.stage, gm.char_bomb));
    }

    /// <summary>
    /// Score is stage - 1 capped at 100, so 101 and 150 both give 100; ex score is "-" below 101;
    /// the title follows the stage.
    /// </summary>
    [Theory]
    [InlineData(11, 1, 3, "10", "-", "千里の道も一歩より...頑張れ!")]
    [InlineData(12, 1, 3, "11", "-", "駆け出しシューター")]
    [InlineData(31, 1, 3, "30", "-", "伸びしろの塊")]
    [InlineData(41, 1, 3, "40", "-", "まずまずの腕前")]
    [InlineData(51, 1, 3, "50", "-", "中級シューター")]
    [InlineData(61, 1, 3, "60", "-", "なかなかの腕前")]
    [InlineData(71, 1, 3, "70", "-", "上級シューター")]
    [InlineData(81, 1, 3, "80", "-", "弾幕STGうま")]
    [InlineData(91, 1, 3, "90", "-", "君弾幕STG上手いねぇ!")]
    [InlineData(99, 1, 3, "98", "-", "限界への挑戦")]
    [InlineData(100, 1, 3, "99", "-", "実質完全制覇でしょ(笑)")]
    [InlineData(101, 1, 2, "100", "6", "祝完全制覇、祝人間卒業")]
    [InlineData(150, 1, 3, "100", "7", "神の領域")]
    public void Result_shows_score_ex_score_after_a_clear_and_a_title(int stage, int lives, int bomb, string score, string exscore, string title)
    {
        (gm.stage, gm.char_num, gm.char_bomb) = (stage, lives, bomb);
        Load("RESULT");
        Play(1);
        Assert.Equal((score, exscore, title), (Text<RESULT_SCORE>(), Text<RESULT_EXSCORE>(), Text<TEXT_syougou>()));
    }

    /// <summary>
    /// Seeds score 30 - i and ex score 10 - i: stage 26 scores 25, tying P5, so ALICE lands at 6;
    /// stage 101 ranks by ex score 6, tying P4, so at 5.
    /// </summary>
    [Theory]
    [InlineData(26, 3, 6, 25, 0)]
    [InlineData(101, 2, 5, 100, 6)]
    public void Save_ranks_the_name_by_score_or_after_a_clear_by_ex_score(int stage, int bomb, int place, int score, int exscore)
    {
        for (int i = 0; i < 16; i++)
        {
            Rank(i, 30 - i, 10 - i, "P" + i);
        }
        (gm.stage, gm.char_num, gm.char_bomb) = (stage, 1, bomb);
        Load("RESULT");
        Find<SAVE>().GetComponent<Text>().text = "ALICE";
        Play(120, KeyCode.Space);
        Assert.Equal("RESULT", Engine.scene);
        Play(1, KeyCode.Space);
        Assert.Equal(("TITLE", 0, 3), (Engine.scene, gm.stage, gm.char_bomb));

        PlayerPrefs.file = PlayerPrefs.file;
        Assert.Equal("P" + (place - 1), PlayerPrefs.GetString("NAME" + (place - 1), null));
        Assert.Equal((score, exscore, "ALICE"), (PlayerPrefs.GetInt("SCORE" + place, 0), PlayerPrefs.GetInt("EX_SCORE" + place, 0), PlayerPrefs.GetString("NAME" + place, null)));
        Assert.Equal((30 - place, "P" + place), (PlayerPrefs.GetInt("SCORE" + (place + 1), 0), PlayerPrefs.GetString("NAME" + (place + 1), null)));
        // Sixteen entries are kept, so P15 drops out and P14 moves into index 15.
        Assert.Equal("P14", PlayerPrefs.GetString("NAME15", null));
        Play(1, KeyCode.C);
        Assert.Contains("ALICE", Text<name_rank>());
    }
}
