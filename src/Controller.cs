/*
 * Keeps the round's level, money, play flag and pause flag as statics. Start loads level and money
 * from PlayerPrefs, where a missing key gives 0, and then opens play.
 */
using UnityEngine;

[System.Serializable]
public class Controller : MonoBehaviour
{
    [System.NonSerialized]
    public static int level;
    [System.NonSerialized]
    public static int money;
    [System.NonSerialized]
    public static bool can_play;
    [System.NonSerialized]
    public static bool paused;
    
    public virtual void Start()
    {
        level = PlayerPrefs.GetInt("level");
        money = PlayerPrefs.GetInt("money");
        can_play = true;
    }
}
