/*
 * When the object starts, marks one shop item as unlocked, in the static Shop field for this
 * session and in PlayerPrefs for later runs.
 */
using UnityEngine;

public class ShopUnlocker : MonoBehaviour
{
    /// <summary>
    /// Index n unlocks item n+1, so 1 unlocks player_object_02 and 4 unlocks player_object_05; any
    /// other value unlocks nothing.
    /// </summary>
    public int UnlockIndex = 1;

    void Start()
    {
        if (UnlockIndex == 1)
        {
            Shop.player_object_02 = 1;
            PlayerPrefs.SetInt("player_object_02", 1);
        }
        if (UnlockIndex == 2)
        {
            Shop.player_object_03 = 1;
            PlayerPrefs.SetInt("player_object_03", 1);
        }
        if (UnlockIndex == 3)
        {
            Shop.player_object_04 = 1;
            PlayerPrefs.SetInt("player_object_04", 1);
        }
        if (UnlockIndex == 4)
        {
            Shop.player_object_05 = 1;
            PlayerPrefs.SetInt("player_object_05", 1);
        }
    }
}
