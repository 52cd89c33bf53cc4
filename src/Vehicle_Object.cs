/*
 * Puts a vehicle body in one of four lanes at random, spawns an explosion on a crash and passes
 * Crash on to its parent. Every frame it clears the y and z parts of its local rotation. The
 * static crashed flag is shared by every instance and is reset whenever any instance starts.
 */
using UnityEngine;

public class Vehicle_Object : MonoBehaviour
{
	public GameObject player;
	public int position;
	public float position_01;
	public float position_02;
	public float position_03;
	public float position_04;
	public static bool crashed;
	public GameObject scoretable_next;
	public GameObject effect_explosion;

    public Vehicle_Object()
    {
        position = 1;
    }

    public virtual void Start()
    {
        crashed = false;

		player = GameObject.Find("Player");

        // Integer Range excludes 5, which gives lanes 1 to 4. Only the local x position changes.
        position = Random.Range(1, 5);

        if (position == 1) transform.localPosition = new Vector3(position_01, transform.localPosition.y, transform.localPosition.z);
        if (position == 2) transform.localPosition = new Vector3(position_02, transform.localPosition.y, transform.localPosition.z);

        if (position == 3) transform.localPosition = new Vector3(position_03, transform.localPosition.y, transform.localPosition.z);
        if (position == 4) transform.localPosition = new Vector3(position_04, transform.localPosition.y, transform.localPosition.z);
    }

	public virtual void Crash()
	{
		GameObject explosion = Instantiate(effect_explosion);
		explosion.transform.position = transform.position;
		// Parenting the explosion makes it follow the vehicle.
		explosion.transform.parent = transform;
        // This needs a parent. A parent with no Crash method is ignored because of
        // DontRequireReceiver.
        transform.parent.SendMessage("Crash", SendMessageOptions.DontRequireReceiver);
	}

    public virtual void Update()
	{
		transform.localRotation = new Quaternion( transform.localRotation.x, 0, transform.localRotation.z, transform.localRotation.w);
		transform.localRotation = new Quaternion( transform.localRotation.x, transform.localRotation.y, 0, transform.localRotation.w);

	}
}
