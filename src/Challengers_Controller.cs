/*
 * Sets the number of challengers for the current level, shows that number as text every frame, and
 * once it reaches zero during play it stops play and spawns the next score table a second later.
 * The count and the active flag are static, so other scripts can read and change them. The Text
 * component must be on the same object.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class Challengers_Controller : MonoBehaviour
{
    public static int challengers;
    public static bool challenger_active;
    public GameObject player;
    public bool shade;
    public GameObject scoretable_next;

    public virtual void Start()
    {
        challenger_active = true;

        player = GameObject.Find("Player");

        // Levels 0 and 1 both give one challenger, and levels 2 to 20 give as many as the level
        // number. Any other level leaves the earlier static value unchanged.
        if(Controller.level == 0)
        {
            challengers = 1;
        }

        if(Controller.level == 1)
        {
            challengers = 1;
        }

        if(Controller.level == 2)
        {
            challengers = 2;
        }

        if(Controller.level == 3)
        {
            challengers = 3;
        }

        if(Controller.level == 4)
        {
            challengers = 4;
        }

        if(Controller.level == 5)
        {
            challengers = 5;
        }

        if(Controller.level == 6)
        {
            challengers = 6;
        }

        if(Controller.level == 7)
        {
            challengers = 7;
        }

        if(Controller.level == 8)
        {
            challengers = 8;
        }

        if(Controller.level == 9)
        {
            challengers = 9;
        }

        if(Controller.level == 10)
        {
            challengers = 10;
        }

        if(Controller.level == 11)
        {
            challengers = 11;
        }

        if(Controller.level == 12)
        {
            challengers = 12;
        }

        if(Controller.level == 13)
        {
            challengers = 13;
        }

        if(Controller.level == 14)
        {
            challengers = 14;
        }

        if(Controller.level == 15)
        {
            challengers = 15;
        }

        if(Controller.level == 16)
        {
            challengers = 16;
        }

        if(Controller.level == 17)
        {
            challengers = 17;
        }

        if(Controller.level == 18)
        {
            challengers = 18;
        }

        if(Controller.level == 19)
        {
            challengers = 19;
        }

        if(Controller.level == 20)
        {
            challengers = 20;
        }
    }

    public virtual void Update()
    {
        GetComponent<Text>().text = challengers.ToString("f0");

        // Setting can_play to false first means this runs only once, because the condition needs
        // can_play to be true. Setting shade to true also holds it off.
        if (shade == false && challengers == 0 && Controller.can_play)
        {
            Controller.can_play = false;
            StartCoroutine(Finished());
        }
    }

    public virtual IEnumerator Finished()
    {
        // Waits one second before the score table appears.
        yield return new WaitForSeconds(1f);

        Instantiate(scoretable_next);
    }
}
