using UnityEngine;

public class bullet_char : MonoBehaviour
{
    public float blchar_speed;
    private Vector2 chbl_move_delta;
    // Start is called before the first frame update
    private void Start()
    {
        // The angle offset from 180 is divided by 8, then shifted by 12.5. A rotation of 180 gives
        // 12.5 degrees, and 260 gives 22.5.
        chbl_move_delta = new Vector2(blchar_speed * Mathf.Cos((12.5f + (transform.rotation.eulerAngles.z - 180.0f) / 8.0f) * Mathf.PI / 180.0f),
                                        blchar_speed * Mathf.Sin((12.5f + (transform.rotation.eulerAngles.z - 180.0f) / 8.0f) * Mathf.PI / 180.0f));

    }

    /// Update is called once per frame
    void Update()
    {
        //弾の移動
        transform.Translate(chbl_move_delta);

        //off screen判定
        if ((transform.position.x > 500.0f + 120.0f) ||
            (transform.position.x < -50.0f) ||
            (transform.position.y > 550.0f + 150.0f) ||
            (transform.position.y < -50.0f))
        {
            // Player bullets use a smaller box: -50..620 horizontally and -50..700 vertically.
            Destroy(gameObject);
        }

    }
}
