using UnityEngine;

public class Particle_player : MonoBehaviour
{
    ParticleSystem PS;

    // Start is called before the first frame update
    void Start()
    {
        PS = GetComponent<ParticleSystem>();
    }

    // Update is called once per frame
    void Update()
    {
        if (GM.instance.char_bomb_cnt == 2) //ボムしたら
        {
            PS.Play();
        }
    }
}
