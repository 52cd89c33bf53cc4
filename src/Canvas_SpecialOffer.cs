/*
 * Opens a popup that sets Canvas_Main_Menu.canvas_layer to 1 while open and back to 0 when closed
 * by its button or the Escape key, after which it destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class Canvas_SpecialOffer : MonoBehaviour
{
    public virtual void Start()
    {
        Canvas_Main_Menu.canvas_layer = 1;
    }
    
    public virtual void Close()
    {
        GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
        Canvas_Main_Menu.canvas_layer = 0;
        Destroy(gameObject);
    }
    
    public virtual void Button_01()
    {
        GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
    }
    
    public virtual void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape plays the click here and Close plays it again, so the sound message is sent
            // twice.
            GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
            Close();
        }
    }
}
