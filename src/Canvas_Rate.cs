/*
 * Acts as a rating prompt: Start quits the app once the stored rated flag is 1 or more, Rate opens
 * the store page and sets that flag, and Close quits.
 */
using UnityEngine;

[System.Serializable]
public class Canvas_Rate : MonoBehaviour
{
    [System.NonSerialized]
    public static int rated;
    [System.NonSerialized]
    public static int stars = 4;
    
    public virtual void Start()
    {
        GameObject.Find("HeyZap").SendMessage("Banner_Show", SendMessageOptions.DontRequireReceiver);
        rated = PlayerPrefs.GetInt("rated");
        if (rated >= 1)
            Application.Quit();
    }
    
    public virtual void Rate()
    {
        Application.OpenURL("market://details?id=com.welrotra.motopolicehd");
        // Saving 1 here makes a later Start of this component quit at once.
        rated = 1;
        PlayerPrefs.SetInt("rated", rated);
    }
    
    public virtual void Close()
    {
        Application.Quit();
    }
}
