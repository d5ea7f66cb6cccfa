using UnityEngine;

public class HP : MonoBehaviour
{
    Transform Tf;

    // Start is called before the first frame update
    void Start()
    {
        Tf = GetComponent<Transform>();
    }

    // Update is called once per frame
    void Update()
    {
        Tf.localScale = new Vector3(GM.instance.enemyHP * 82000 / GM.instance.enemyHP_max, 150, 1);
    }
}
