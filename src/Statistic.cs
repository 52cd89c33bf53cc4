/*
 * Sets the x scale of two bar objects from Shop.player_object each frame while keeping y and z, so
 * the bars show fixed speed and power values for the selected vehicle. A selection outside 1 to 5
 * leaves both bars as they were.
 */
using UnityEngine;

[System.Serializable]
public class Statistic : MonoBehaviour
{
    public GameObject speed;
    public GameObject power;
    
    public virtual void Update()
    {
        // Values rise with the slot: slot 1 gives speed 0.5 and power 0.3, while slot 5 gives 0.72
        // and 0.74.
        if (Shop.player_object == 1)
            speed.transform.localScale = new Vector3(x:  0.5f, y:  speed.transform.localScale.y, z:  speed.transform.localScale.z);
        if (Shop.player_object == 1)
            power.transform.localScale = new Vector3(x:  0.3f, y:  power.transform.localScale.y, z:  power.transform.localScale.z);
        if (Shop.player_object == 2)
            speed.transform.localScale = new Vector3(x:  0.52f, y:  speed.transform.localScale.y, z:  speed.transform.localScale.z);
        if (Shop.player_object == 2)
            power.transform.localScale = new Vector3(x:  0.34f, y:  power.transform.localScale.y, z:  power.transform.localScale.z);
        if (Shop.player_object == 3)
            speed.transform.localScale = new Vector3(x:  0.56f, y:  speed.transform.localScale.y, z:  speed.transform.localScale.z);
        if (Shop.player_object == 3)
            power.transform.localScale = new Vector3(x:  0.55f, y:  power.transform.localScale.y, z:  power.transform.localScale.z);
        // Slot 4 is the last one Shop.Right reaches with its default quantity of 4, so slot 5
        // shows only when the selection is 5 by other means, such as a stored value loaded by
        // Shop.Start.
        if (Shop.player_object == 4)
            speed.transform.localScale = new Vector3(x:  0.64f, y:  speed.transform.localScale.y, z:  speed.transform.localScale.z);
        if (Shop.player_object == 4)
            power.transform.localScale = new Vector3(x:  0.7f, y:  power.transform.localScale.y, z:  power.transform.localScale.z);
        if (Shop.player_object == 5)
            speed.transform.localScale = new Vector3(x:  0.72f, y:  speed.transform.localScale.y, z:  speed.transform.localScale.z);
        if (Shop.player_object == 5)
            power.transform.localScale = new Vector3(x:  0.74f, y:  power.transform.localScale.y, z:  power.transform.localScale.z);
    }
}
