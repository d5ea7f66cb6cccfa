/*
 * Builds the scenes that Engine runs by name: Register maps each name to a builder, and it must
 * run before any scene is loaded. Each builder creates plain GameObjects and adds the game's
 * components with the values they need. Place, Body, Label and EnemyBullet share the common setup:
 * a position, a rigidbody with a circular collider, an empty Text with its script, or a tagged
 * bullet template. Bullets are made as prefabs, so they stay out of Engine.Objects and get no
 * messages; they only serve as templates held in the shooters' fields.
 */
using UnityEngine;
using UnityEngine.UI;

// The scenes and prefabs that Unity's editor held, with their inspector values.
public static class Scenes
{
    public static void Register()
    {
        Engine.AddScene("TITLE", TITLE);
        Engine.AddScene("INFORMATION", () => new GameObject("Information").AddComponent<Information>());
        Engine.AddScene("RANKING", RANKING);
        Engine.AddScene("MAIN", MAIN);
        Engine.AddScene("RESULT", RESULT);
    }

    static void TITLE()
    {
        new GameObject("GM").AddComponent<GM>().e_bl_base_spd = 3;
        new GameObject("Title").AddComponent<Title>();
    }

    static void RANKING()
    {
        new GameObject("RANKING").AddComponent<RANKING>();
        new GameObject("SAVEDETA_LOAD").AddComponent<SAVEDETA_LOAD>();
        Label<STAGE_rank>("STAGE_rank");
        Label<name_rank>("name_rank");
        Label<score_ex_rank>("score_ex_rank");
    }

    static void MAIN()
    {
        // This prefab is the player's bullet template, handed to blshoot_char below; it is tagged
        // char_bullet and has a radius-4 collider.
        GameObject bullet_char = new GameObject("bullet_char", true) { tag = "char_bullet" };
        bullet_char.AddComponent<Collider2D>().radius = 4;
        bullet_char.AddComponent<bullet_char>().blchar_speed = 12;
        GameObject e_b1_1 = EnemyBullet<bullet_e_b1_1>();
        GameObject b1_2 = EnemyBullet<bullet_b1_2>();
        // b1_2 carries a second script whose sub_bullet is the e_b1_1 template, so one template
        // object serves both this field and shoot.bullet_enemy_1.
        b1_2.AddComponent<bullet_b1_1_1>().sub_bullet = e_b1_1;
        GameObject e_b0_2 = EnemyBullet<bullet_e_b0_2>();
        // The bullet_b4_0 template is reachable only as e_b0_2's sub_bullet; blshoot_enemy gets no
        // field for it.
        e_b0_2.GetComponent<bullet_e_b0_2>().sub_bullet = EnemyBullet<bullet_b4_0>();

        // The player's radius is 3 and an enemy bullet's is 4, so a hit starts once their centres
        // are closer than 7 units.
        GameObject player = Body("player", 395, 150, 3);
        player.AddComponent<char_move>().speed = 300;
        player.AddComponent<blshoot_char>().bullet_char = bullet_char;
        player.AddComponent<atarihantei>();

        // The enemy's radius of 60 meets a radius-4 player bullet once the centres are less than
        // 64 units apart.
        GameObject enemy = Body("enemy", 395, 490, 60);
        enemy.AddComponent<enemy_pattern>();
        blshoot_enemy shoot = enemy.AddComponent<blshoot_enemy>();
        shoot.bullet_enemy_1 = e_b1_1;
        shoot.bullet_enemy_2 = b1_2;
        shoot.bullet_enemy_3 = EnemyBullet<bullet_b1_3>();
        shoot.bullet_enemy_4 = EnemyBullet<bullet_b1_4>();
        shoot.bullet_enemy_5 = EnemyBullet<bullet_b1_5>();
        shoot.bullet_enemy_6 = EnemyBullet<bullet_b1_5_1>();
        shoot.bullet_enemy_7 = EnemyBullet<bullet_b4_4>();
        shoot.bullet_enemy_8 = e_b0_2;
        shoot.bullet_enemy_9 = EnemyBullet<bullet_b1_3_1>();
        shoot.bullet_enemy_10 = EnemyBullet<bullet_b0_0>();

        new GameObject("HP").AddComponent<HP>();
        Label<STAGE_ap>("STAGE_ap");
        Label<bomb_NUM>("bomb_NUM");
        Label<player_NUM>("player_NUM");
        Label<NEXTSTAGE_timer>("NEXTSTAGE_timer");
        Label<STAGE_CLEAR>("STAGE_CLEAR");
        GameObject particles = new GameObject("Particle_player");
        particles.AddComponent<ParticleSystem>();
        particles.AddComponent<Particle_player>();
        // The two backgrounds sit 840 units apart, and each points at the other through back_next.
        back back_1 = Place("back", 400, 490).AddComponent<back>();
        back back_2 = Place("back", 400, 1330).AddComponent<back>();
        back_1.back_next = back_2.gameObject;
        back_2.back_next = back_1.gameObject;
        new GameObject("re_initialize").AddComponent<re_initialize>();
    }

    static void RESULT()
    {
        Label<RESULT_SCORE>("RESULT_SCORE");
        Label<RESULT_EXSCORE>("RESULT_EXSCORE");
        Label<TEXT_syougou>("TEXT_syougou");
        // This object is named "name" and carries SAVE, which is how Program's `name` command
        // finds it to write into its Text.
        Label<SAVE>("name");
    }

    static GameObject Place(string name, float x, float y)
    {
        GameObject o = new GameObject(name);
        o.transform.position = new Vector3(x, y, 0);
        return o;
    }

    static GameObject Body(string name, float x, float y, float radius)
    {
        GameObject o = Place(name, x, y);
        o.AddComponent<Rigidbody2D>();
        o.AddComponent<Collider2D>().radius = radius;
        return o;
    }

    /// <summary>
    /// The Text is added first with an empty string rather than null, so T's Awake, which runs
    /// inside AddComponent, already finds a Text to use.
    /// </summary>
    static void Label<T>(string name) where T : MonoBehaviour, new()
    {
        GameObject o = new GameObject(name);
        o.AddComponent<Text>().text = "";
        o.AddComponent<T>();
    }

    static GameObject EnemyBullet<T>() where T : MonoBehaviour, new()
    {
        // The object is named after the script type, e.g. EnemyBullet<bullet_b1_3>() gives
        // "bullet_b1_3". As a prefab its script gets no Awake now; only copies made from it are
        // awakened.
        GameObject o = new GameObject(typeof(T).Name, true) { tag = "enemy_bullet" };
        o.AddComponent<Collider2D>().radius = 4;
        o.AddComponent<T>();
        return o;
    }
}
