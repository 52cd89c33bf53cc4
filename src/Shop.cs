/*
 * Runs the vehicle selection shop. Start loads the selected slot and the ownership flags for slots
 * 2 to 5 from PlayerPrefs. Left and Right move the static selection, and Update turns it into a
 * locked state that swaps the next and buy buttons each frame. Buy either pays from
 * Controller.money and saves the flag, or sends an in-app purchase request. Statistic and cg read
 * player_object to show the choice.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Shop : MonoBehaviour
{
    /// <summary>
    /// Upper bound used by Right; with the default of 4, Right stops at slot 4.
    /// </summary>
    public int player_object_qty;
    [System.NonSerialized]
    public static int player_object = 1;
    [System.NonSerialized]
    public static int player_object_01 = 1;
    [System.NonSerialized]
    public static int player_object_02;
    [System.NonSerialized]
    public static int player_object_03;
    [System.NonSerialized]
    public static int player_object_04;
    [System.NonSerialized]
    public static int player_object_05;
    public int player_object_01_price;
    public int player_object_02_price;
    public int player_object_03_price;
    public int player_object_04_price;
    public int player_object_05_price;
    public GameObject button_next;
    public GameObject button_buy;
    public GameObject price;
    public bool locked;
    
    public Shop()
    {
        player_object_qty = 4;
        player_object_01_price = 40000;
        player_object_02_price = 60000;
        player_object_03_price = 75000;
        player_object_04_price = 90000;
        player_object_05_price = 120000;
    }
    
    public virtual void Start()
    {
        // A missing key reads as 0, which is mapped to slot 1 so a first run starts on the owned
        // default.
        player_object = PlayerPrefs.GetInt("player_object");
        if (player_object == 0)
            player_object = 1;
        player_object_02 = PlayerPrefs.GetInt("player_object_02");
        player_object_03 = PlayerPrefs.GetInt("player_object_03");
        player_object_04 = PlayerPrefs.GetInt("player_object_04");
        player_object_05 = PlayerPrefs.GetInt("player_object_05");
    }
    
    public virtual void Next()
    {
        GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
        Application.LoadLevel("Levels_A");
    }
    
    public virtual void Buy()
    {
        // Only the branch matching the selection runs; slot 1 has no branch, so Buy there only
        // saves money.
        if (player_object == 2)
            if (Controller.money >= player_object_02_price)
            {
                Controller.money -= player_object_02_price;
                player_object_02 = 1;
                PlayerPrefs.SetInt("player_object_02", 1);
                GameObject.Find("Audio_Controller").SendMessage("Audio_Money", SendMessageOptions.DontRequireReceiver);
            }
            else
            {
                // This method does nothing with the purchase result, so the flag for this slot
                // stays 0 here.
                GoogleIAB.Instance().Purchase("item01", null);
            }
        if (player_object == 3)
            if (Controller.money >= player_object_03_price)
            {
                Controller.money -= player_object_03_price;
                player_object_03 = 1;
                PlayerPrefs.SetInt("player_object_03", 1);
                GameObject.Find("Audio_Controller").SendMessage("Audio_Money", SendMessageOptions.DontRequireReceiver);
            }
            else
            {
                GoogleIAB.Instance().Purchase("item02", null);
            }
        if (player_object == 4)
            if (Controller.money >= player_object_04_price)
            {
                Controller.money -= player_object_04_price;
                player_object_04 = 1;
                PlayerPrefs.SetInt("player_object_04", 1);
                GameObject.Find("Audio_Controller").SendMessage("Audio_Money", SendMessageOptions.DontRequireReceiver);
            }
            else
            {
                GoogleIAB.Instance().Purchase("item03", null);
            }
        if (player_object == 5)
            if (Controller.money >= player_object_05_price)
            {
                Controller.money -= player_object_05_price;
                player_object_05 = 1;
                PlayerPrefs.SetInt("player_object_05", 1);
                GameObject.Find("Audio_Controller").SendMessage("Audio_Money", SendMessageOptions.DontRequireReceiver);
            }
            else
            {
                GoogleIAB.Instance().Purchase("item04", null);
            }
        // Money is saved after every call, whether or not anything was bought.
        PlayerPrefs.SetInt("money", Controller.money);
    }
    
    public virtual void Right()
    {
        // The selection is clamped to player_object_qty, and the message lets a handler such as
        // cg.Player_Object_Update redisplay the selection.
        if (player_object < player_object_qty)
            player_object++;
        GameObject.Find("Player_Object_Update").SendMessage("Player_Object_Update", SendMessageOptions.DontRequireReceiver);
        GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
    }
    
    public virtual void Left()
    {
        // The lower bound is slot 1, matching the selection counted from 1.
        if (player_object > 1)
            player_object--;
        GameObject.Find("Player_Object_Update").SendMessage("Player_Object_Update", SendMessageOptions.DontRequireReceiver);
        GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
    }
    
    public virtual void Update()
    {
        // Each slot gets three checks: owned unlocks, while not owned locks and shows that slot's
        // price. For a selection outside 1 to 5 none match, and locked keeps its last value.
        if (player_object == 1 && player_object_01 == 1)
            locked = false;
        if (player_object == 1 && player_object_01 == 0)
            locked = true;
        // The price text is only rewritten while locked; an owned slot leaves it as last set.
        if (player_object == 1 && player_object_01 == 0)
            price.GetComponent<Text>().text = player_object_01_price.ToString("f0");
        if (player_object == 2 && player_object_02 == 1)
            locked = false;
        if (player_object == 2 && player_object_02 == 0)
            locked = true;
        if (player_object == 2 && player_object_02 == 0)
            price.GetComponent<Text>().text = player_object_02_price.ToString("f0");
        if (player_object == 3 && player_object_03 == 1)
            locked = false;
        if (player_object == 3 && player_object_03 == 0)
            locked = true;
        if (player_object == 3 && player_object_03 == 0)
            price.GetComponent<Text>().text = player_object_03_price.ToString("f0");
        if (player_object == 4 && player_object_04 == 1)
            locked = false;
        if (player_object == 4 && player_object_04 == 0)
            locked = true;
        if (player_object == 4 && player_object_04 == 0)
            price.GetComponent<Text>().text = player_object_04_price.ToString("f0");
        if (player_object == 5 && player_object_05 == 1)
            locked = false;
        if (player_object == 5 && player_object_05 == 0)
            locked = true;
        if (player_object == 5 && player_object_05 == 0)
            price.GetComponent<Text>().text = player_object_05_price.ToString("f0");
        // Exactly one of the two buttons ends up active: next when unlocked, buy when locked.
        if (!locked)
            button_next.SetActive(true);
        if (locked)
            button_next.SetActive(false);
        if (!locked)
            button_buy.SetActive(false);
        if (locked)
            button_buy.SetActive(true);
    }
}
