/*
 * Fires bullets from this object's position and rotation in a coroutine loop while the static
 * shooting flag is set, drawing on a shared ammunition count. Each weapon number sets a different
 * pause between shots. When the count is empty, that pass refills it to 30 and fires nothing.
 * Start selects weapon 3 and finds the sound object by name.
 */
using UnityEngine;
using System.Collections;

public class Weapon : MonoBehaviour
{
    public GameObject bullet;
	public GameObject bullet_flare;
    public GameObject player_object;
    public GameObject sound_weapon;
    public static bool shooting;
    public static int weapon = 1;

    public virtual void Start()
    {
        weapon = 3;
        sound_weapon = GameObject.Find("Sound_Weapon");

        shooting = false;

        StartCoroutine(Shoot());
    }

    public virtual IEnumerator Shoot()
    {
        while (true)
        {
            if(shooting)
            {
                // Per shot, weapon 1 waits 0.02 + 0.2 + 0.1 = 0.32 s, weapon 2 waits 0.02 + 0.1 +
                // 0.1 = 0.22 s, and weapon 3 waits 0.02 + 0.1 = 0.12 s.
                if(weapon == 1)
                {
                    if(Bullets_Controller.bullets > 0)
                    {
                        sound_weapon.GetComponent<AudioSource>().Play();

                        Bullets_Controller.bullets -= 1;

                        GameObject clone = Instantiate(bullet);
                        clone.transform.position = transform.position;
                        clone.transform.rotation = transform.rotation;

                        yield return new WaitForSeconds(0.02f);
                    }
                    else
                    {
                        // A pass that finds no bullets only reloads, so the next shot comes one
                        // full wait later.
                        Bullets_Controller.bullets = 30;
                    }

                    yield return new WaitForSeconds(0.2f);
                }

                if(weapon == 2)
                {
                    if(Bullets_Controller.bullets > 0)
                    {
                        sound_weapon.GetComponent<AudioSource>().Play();

                        Bullets_Controller.bullets -= 1;

                        GameObject clone = Instantiate(bullet);
                        clone.transform.position = transform.position;
                        clone.transform.rotation = transform.rotation;                      

                        yield return new WaitForSeconds(0.02f);
                    }
                    else
                    {
                        Bullets_Controller.bullets = 30;
                    }

                    yield return new WaitForSeconds(0.1f);
                }

                // The checks are separate ifs, so if weapon changes during a wait, a later branch
                // can also run in the same pass.
                if(weapon == 3)
                {
                    if(Bullets_Controller.bullets > 0)
                    {
                        sound_weapon.GetComponent<AudioSource>().Play();

                        Bullets_Controller.bullets -= 1;

                        GameObject clone = Instantiate(bullet);
                        clone.transform.position = transform.position;
                        clone.transform.rotation = transform.rotation;                       

                        yield return new WaitForSeconds(0.02f);
                    }
                    else
                    {
                        Bullets_Controller.bullets = 30;
                    }
                }
            }

            // This wait runs on every pass, so the loop checks shooting every 0.1 seconds even
            // when idle.
            yield return new WaitForSeconds(0.1f);
        }
    }

	public virtual void Update()
    {
	
	}
}
