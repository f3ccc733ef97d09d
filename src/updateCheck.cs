/*
 * On Awake, asks GameSparks through the "update" event for a version number and compares it with
 * currentVersion. upPanel opens on any difference, and an error only logs.
 */
using GameSparks.Api.Responses;
using GameSparks.Core;
using GameSparks.Api.Requests;
using UnityEngine;

public class updateCheck : MonoBehaviour
{
    public int currentVersion;
    public int upVersion;
    public GameObject upPanel;
    private void Awake()
    {
        
        new GameSparks.Api.Requests.LogEventRequest()
            .SetEventKey("update")
            .SetEventAttribute("updt", "000")
            .Send((response) =>
            {
                if (!response.HasErrors)
                {
                    Debug.Log("Received Player Data From GameSparks...");
                  
                    // GetInt yields a nullable int, so .Value throws if the response lacks updt.
                    // The test is != rather than <, so a lower server number also opens upPanel.
                    upVersion = response.ScriptData.GetInt("updt").Value;
                    
                    if (upVersion!=currentVersion)
                    {
                        upPanel.SetActive(true);
                    }

                }
                else
                {
                    Debug.Log("Error Loading Player Data...");
                }
            });
    }
}
