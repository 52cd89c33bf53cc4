/*
 * Writes Controller.money, formatted with no decimals, into this object's Text every frame.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Money : MonoBehaviour
{
    public virtual void Update()
    {
        GetComponent<Text>().text = Controller.money.ToString("f0");
    }
}
