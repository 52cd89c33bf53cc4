/*
 * Awards the round's score once on start, adds it to the stored money and shows it as "+total"
 * every frame.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class ScoreTable_Total : MonoBehaviour
{
    [System.NonSerialized]
    public static int total;
    public bool win;
    
    public virtual void Start()
    {
        total = 0;
        if (win)
        {
            // Truncates seconds times 1000, so 12.3456 becomes 12345; a win also advances and
            // saves the level, while a loss gives a flat 5000.
            total = (int)(Timer_Controller.time * 1000);
            Controller.level++;
            PlayerPrefs.SetInt("level", Controller.level);
        }
        if (!win)
            total = 5000;
        Controller.money += total;
        PlayerPrefs.SetInt("money", Controller.money);
        PlayerPrefs.SetInt("score", total);
    }
    
    public virtual void Update()
    {
        GetComponent<Text>().text = "+" + total.ToString("f0");
    }
}
