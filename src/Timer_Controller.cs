/*
 * Counts seconds of play: Start zeroes the clock, and each frame adds deltaTime only while
 * Controller.can_play is set.
 */
using UnityEngine;

[System.Serializable]
public class Timer_Controller : MonoBehaviour
{
    [System.NonSerialized]
    public static float time;
    
    public virtual void Start()
    {
        time = 0;
    }
    
    public virtual void Update()
    {
        if (Controller.can_play)
            time += Time.deltaTime;
    }
}
