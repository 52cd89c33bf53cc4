/*
 * Flickers a muzzle flare while Weapon.shooting is set by flipping its renderer every 0.03
 * seconds, and hides it otherwise. It also spins the flare by a random amount on each step.
 */
using UnityEngine;
using System.Collections;

public class WeaponFlare : MonoBehaviour
{
    public bool visible;

    public virtual void Start()
    {
        StartCoroutine(Weapon_Flare());
    }

    public virtual IEnumerator Weapon_Flare()
    {
        while (true)
        {
            if (Weapon.shooting)
            {
                if (visible == true)
                {
                    visible = false;
                    GetComponent<Renderer>().enabled = false;
                }

                else
                {
                    visible = true;
                    GetComponent<Renderer>().enabled = true;
                }
            }

            else
            {
                visible = false;
                GetComponent<Renderer>().enabled = false;
            }

            // Integer Range gives 1 to 59 degrees about y, and the spin happens even while the
            // flare is hidden.
            transform.Rotate(new Vector3(0, Random.Range(1, 60), 0));

            yield return new WaitForSeconds(0.03f);
        }
    }
}
