/*
 * Spins this UI element about its z axis by -0.6 degrees every frame, so its turning rate depends
 * on the frame rate.
 */
using UnityEngine;

[System.Serializable]
public class Special_Offer_Star_Rotate : MonoBehaviour
{
    private float speed;
    
    public Special_Offer_Star_Rotate()
    {
        speed = -0.6f;
    }
    
    public virtual void Update()
    {
        GetComponent<RectTransform>().Rotate(new Vector3(0, 0, speed));
    }
}
