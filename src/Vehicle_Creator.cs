/*
 * Spawns one vehicle at this spawner's position 0.1 seconds after start, if play is allowed. It
 * spawns a challenger when flagged and no challenger is active, and otherwise a random ordinary
 * vehicle.
 */
using UnityEngine;
using System.Collections;

public class Vehicle_Creator : MonoBehaviour
{

	public bool created;
	public GameObject[] @object;
	public int object_qty;
	public GameObject[] challenger_obj;
	public int challenger_qty;
	public GameObject player;
	public bool challenger;

    public Vehicle_Creator()
    {
        object_qty = 1;
        challenger_qty = 1;
    }

    public virtual IEnumerator Start()
    {
        created = false;

        yield return new WaitForSeconds(0.1f);

        created = false;
       
        if (created == false && Controller.can_play)
        {
            // Challengers_Controller.Start sets challenger_active to true, and while it is true
            // flagged spawners make ordinary vehicles.
            if (challenger && Challengers_Controller.challenger_active == false)
            {
                created = true;
                Create_Challenger();
            }

            else
            {
                created = true;
                // Integer Range excludes its maximum, so the index runs from 0 to object_qty-1.
                // object_qty must not exceed the array length.
                GameObject clone_01 = Instantiate(@object[Random.Range(0, object_qty)]);
                clone_01.transform.position = transform.position;
                 
                // Range(1, 10) yields 1 to 9, so 5 of the 9 outcomes turn the vehicle around.
                if (Random.Range(1, 10) <= 5) clone_01.transform.Rotate(new Vector3(0, 180, 0));
            }
        }       
    }

    public virtual void Create_Challenger()
    {
        GameObject clone_02 = Instantiate(challenger_obj[Random.Range(0, challenger_qty)]);
        clone_02.transform.position = transform.position;
    }
}
