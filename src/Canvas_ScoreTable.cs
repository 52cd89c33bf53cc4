/*
 * Runs the end-of-round panel's buttons, which play a click and then either spawn the main-menu
 * loader or the next prefab and destroy this panel, or ask the GPGS object to log in and show the
 * leaderboard. Each message is sent with DontRequireReceiver, so a found object without that
 * handler is ignored.
 */
using UnityEngine;

[System.Serializable]
public class Canvas_ScoreTable : MonoBehaviour
{
    public GameObject loading_mainmenu;
    public GameObject next;
    
    public virtual void Start()
    {
        GameObject.Find("HeyZap").SendMessage("Banner_Show", SendMessageOptions.DontRequireReceiver);
    }
    
    public virtual void MainMenu()
    {
        GameObject.Find("HeyZap").SendMessage("Banner_Show", SendMessageOptions.DontRequireReceiver);
        GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
        // Resets the shared pause flag before the panel is destroyed.
        Controller.paused = false;
        Instantiate(loading_mainmenu);
        Destroy(gameObject);
    }
    
    public virtual void Share()
    {
        GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
        print("share");
    }
    
    public virtual void Ranking()
    {
        // Login is sent before ShowLeaderBoard here, while Leaderboard skips the login step.
        GameObject.Find("GPGS").SendMessage("Login", SendMessageOptions.DontRequireReceiver);
        GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
        GameObject.Find("GPGS").SendMessage("ShowLeaderBoard", SendMessageOptions.DontRequireReceiver);
    }
    
    public virtual void Leaderboard()
    {
        GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
        GameObject.Find("GPGS").SendMessage("ShowLeaderBoard", SendMessageOptions.DontRequireReceiver);
    }
    
    public virtual void Next()
    {
        GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
        // Saves the current Controller.level; Restart spawns the same next prefab without this
        // save.
        PlayerPrefs.SetInt("level", Controller.level);
        Instantiate(next);
        Destroy(gameObject);
    }
    
    public virtual void Restart()
    {
        GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
        Instantiate(next);
        Destroy(gameObject);
    }
}
