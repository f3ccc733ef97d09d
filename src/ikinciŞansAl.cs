using UnityEngine;
using UnityEngine.UI;
using GameSparks.Api.Responses;
using GameSparks.Api.Requests;

public class ikinciŞansAl : MonoBehaviour
{
    RegisterPlayer gameController;
    public long günlükÖdül;
    public GameObject uyarıPanel1;
    public GameObject OKPanel;
    public GameObject uyarıPanel3;


    // Start is called before the first frame update
    void Start()
    {
        GameObject gameControllerObject = GameObject.FindGameObjectWithTag("GameController");
        gameController = gameControllerObject.GetComponent<RegisterPlayer>();
    }
    public void Click()
    {
        // Asks the server for the current daily reward id under "g". The panels change only when
        // this callback runs.
        new LogEventRequest().SetEventKey("dene2").SetEventAttribute("g", 0).Send((response) =>
        {
            if (!response.HasErrors)
            {
                Debug.Log("Received Player Data From GameSparks...");
                // GetLong yields a nullable, and .Value throws if the response lacks "g".
                günlükÖdül = response.ScriptData.GetLong("g").Value;



                // The same id as the last claim means this reward's token was already taken. The
                // claim has its own day id: the menu's daily stars already keep sonGünlükÖdül2nci.
                if (günlükÖdül == gameController.sonGünlükÖdül5Sn)
                {
                    uyarıPanel1.SetActive(true);
                }
                else
                {
                    // The id is stored before saving, so the saved state records this reward as
                    // used together with the added token.
                    gameController.sonGünlükÖdül5Sn = günlükÖdül;
                    gameController.ikinciŞans = gameController.ikinciŞans + 1;
                    gameController.SaveSonÖdül();
                    OKPanel.SetActive(true);
                }
            }
            else
            {
                uyarıPanel3.SetActive(true);
            }
        });
    }
}
