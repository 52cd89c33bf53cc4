using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Money : MonoBehaviour
{
    public Money()
    {
    }
    
    public virtual void Update()
    {
        GetComponent<Text>().text = Controller.money.ToString("f0");
    }
}
