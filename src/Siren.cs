/*
 * Loads the saved siren setting, then every 0.2 seconds shows this renderer only while the setting
 * is 1 and play is allowed.
 */
using UnityEngine;
using System.Collections;

public class Siren : MonoBehaviour
{
    public virtual void Start()
    {
        // GetInt returns 0 for an unset key, so the siren starts hidden.
        Button_Siren.siren = PlayerPrefs.GetInt("siren");
        StartCoroutine(Check_Siren());
    }

    public virtual IEnumerator Check_Siren()
    {
        while (true)
        {
            if(Button_Siren.siren == 1 && Controller.can_play)
            {
                GetComponent<Renderer>().enabled = true;
            }

            else
            {
                GetComponent<Renderer>().enabled = false;
            }

            yield return new WaitForSeconds(0.2f);
        }
    }
}
