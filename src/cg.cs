/*
 * Shows the player model matching Shop.player_object. Start runs Player_Object_Update once, and
 * the same method name is what Shop.Left and Shop.Right send by message after each change. Every
 * model is deactivated first, so at most one stays active.
 */
using UnityEngine;

[System.Serializable]
public class cg : MonoBehaviour
{
    public GameObject camera_01;
    public GameObject camera_02;
    public GameObject player_01;
    public GameObject player_02;
    public GameObject player_03;
    public GameObject player_04;
    public GameObject player_05;
    public GameObject canvas_buttons;
    
    public virtual void Start()
    {
        Player_Object_Update();
    }
    
    public virtual void Player_Object_Update()
    {
        player_01.SetActive(false);
        player_02.SetActive(false);
        player_03.SetActive(false);
        player_04.SetActive(false);
        player_05.SetActive(false);
        if (Shop.player_object == 1)
            player_01.SetActive(true);
        if (Shop.player_object == 2)
            player_02.SetActive(true);
        if (Shop.player_object == 3)
            player_03.SetActive(true);
        if (Shop.player_object == 4)
            player_04.SetActive(true);
        if (Shop.player_object == 5)
            player_05.SetActive(true);
        // The active model is renamed Player; a model renamed earlier keeps that name after it is
        // hidden, since nothing here restores it.
        if (Shop.player_object == 1)
            player_01.transform.name = "Player";
        if (Shop.player_object == 2)
            player_02.transform.name = "Player";
        if (Shop.player_object == 3)
            player_03.transform.name = "Player";
        if (Shop.player_object == 4)
            player_04.transform.name = "Player";
        if (Shop.player_object == 5)
            player_05.transform.name = "Player";
    }
}
