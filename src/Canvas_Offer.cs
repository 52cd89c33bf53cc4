/*
 * Picks one of two player previews at random and offers it. Buy marks the second player object as
 * owned in Shop and saves that flag to PlayerPrefs. Close plays a click and loads the Levels_A
 * scene.
 */
using UnityEngine;

[System.Serializable]
public class Canvas_Offer : MonoBehaviour
{
    public GameObject menu_next;
    public int player;
    public GameObject player_02;
    public GameObject player_03;
    
    public Canvas_Offer()
    {
        player = 2;
    }
    
    public virtual void Start()
    {
        // The integer overload excludes the upper bound, so this yields only 2 or 3, and one of
        // the two branches below always runs.
        player = Random.Range(2, 4);
        if (player == 2)
        {
            player_02.SetActive(true);
            player_03.SetActive(false);
        }
        if (player == 3)
        {
            player_02.SetActive(false);
            player_03.SetActive(true);
        }
    }
    
    public virtual void Buy()
    {
        Shop.player_object_02 = 1;
        PlayerPrefs.SetInt("player_object_02", Shop.player_object_02);
    }
    
    public virtual void Close()
    {
        GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
        Application.LoadLevel("Levels_A");
    }
}
