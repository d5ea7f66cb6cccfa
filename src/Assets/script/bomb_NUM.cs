/*
 * Shows the character's bomb stock as one star per bomb after the BOMB label, rewriting the Text
 * on every Update from GM.instance.char_bomb.
 */
using UnityEngine;
using UnityEngine.UI;

public class bomb_NUM : MonoBehaviour
{
    private Text bomb_num;


    void Start()
    {
        bomb_num = GetComponent<Text>();
    }

    void Update()
    {
        switch (GM.instance.char_bomb)
        {
            case 1:
                bomb_num.text = "BOMB   ★";
                break;
            case 2:
                bomb_num.text = "BOMB   ★★";
                break;
            case 3:
                bomb_num.text = "BOMB   ★★★";
                break;
            case 4:
                bomb_num.text = "BOMB   ★★★★";
                break;
            case 5:
                bomb_num.text = "BOMB   ★★★★★";
                break;
            case 6:
                bomb_num.text = "BOMB   ★★★★★★";
                break;

            // Zero, negative, or more than six bombs all show the label with no stars.
            default:
                bomb_num.text = "BOMB   ";
                break;

        }

    }
}
