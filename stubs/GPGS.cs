// Stand-in for the Google Play Games sign-in and leaderboard plug-in, which a scene puts on its
// object named "GPGS". There is no sign-in service here: each message writes one line.
using UnityEngine;

public class GPGS : MonoBehaviour
{
    public virtual void Login()
    {
        print("GPGS Login");
    }

    public virtual void ShowLeaderBoard()
    {
        print("GPGS ShowLeaderBoard");
    }
}
