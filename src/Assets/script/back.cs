using UnityEngine;

public class back : MonoBehaviour
{
    private Vector2 move;
    Vector2 ini_posit;

    public GameObject back_next;

    // Start is called before the first frame update
    void Start()
    {
        move = new Vector2(0, -1);
        ini_posit = new Vector2(400, 1330);
    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(move);
        if(transform.position.y <= -350)
        {
            transform.position = ini_posit;
        }
    }
}
