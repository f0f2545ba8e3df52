// Stand-in for Firebase Analytics, which is not on this machine and is not rebuilt: an event is
// logged with Debug.Log instead of being sent.
using UnityEngine;

public class FirebaseControl
{
    public void SendEventMessage(string message)
    {
        Debug.Log(string.Format("Firebase event: {0}", message));
    }
}
