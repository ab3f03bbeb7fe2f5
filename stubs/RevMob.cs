// Stand-in for the RevMob ad SDK: no network and no ad; a fullscreen request is only logged.
using System.Collections.Generic;
using UnityEngine;

public class RevMob
{
    public static RevMob Start(Dictionary<string, string> appIds, string gameObjectName)
    {
        return new RevMob();
    }

    public void ShowFullscreen()
    {
        Debug.Log("RevMob: fullscreen ad requested");
    }
}
