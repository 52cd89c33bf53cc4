// Stand-in for the HeyZap ads plug-in, which a scene puts on its object named "HeyZap". There is
// no ad network here: each message writes one line.
using UnityEngine;

public class HeyZap : MonoBehaviour
{
    public virtual void Banner_Show()
    {
        print("HeyZap Banner_Show");
    }
}
