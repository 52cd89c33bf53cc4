/*
 * Moves a bullet forward at a fixed speed every frame and destroys it 1.6 seconds after it starts.
 */
using UnityEngine;
using System.Collections;

public class Bullet : MonoBehaviour
{
    float speed;

    public Bullet() {
        speed = 300f;
    }

    public virtual IEnumerator Start()
    {
        transform.name = "bullet";

        yield return new WaitForSeconds(0.2f);

        transform.name = "bullet";

        yield return new WaitForSeconds(1.4f);

        Destroy(gameObject);
    }

	public virtual void Update()
	{
        // Scaled by frame time, so the bullet moves 300 units per second along its local z axis.
        transform.Translate(0, 0, speed * Time.deltaTime);
	}
}
