/*
 * Drives a vehicle along its local z axis at speed units per second and records when Crash is
 * called.
 */
using UnityEngine;

public class Vehicle : MonoBehaviour
{


	public float speed;
	public bool crashed;



    public Vehicle() {
        speed = 10f;
    }

    public virtual void Start() {
        crashed = false;
    }

    public virtual void Crash() {
        crashed = true;
    }

    public virtual void Update() {
        transform.Translate(0, 0, speed * Time.deltaTime);
    }
}
