/*
 * Applies the same per-frame spin of -0.6 degrees about z, tied to the frame rate.
 */
using UnityEngine;

[System.Serializable]
public class Star_Rotate : MonoBehaviour
{
    private float speed;
    
    public Star_Rotate()
    {
        speed = -0.6f;
    }
    
    public virtual void Update()
    {
        GetComponent<RectTransform>().Rotate(new Vector3(0, 0, speed));
    }
}
