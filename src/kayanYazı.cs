/*
 * Fills a banner from the first entry of a GameSparks leaderboard, reading the "ad" and "bas"
 * fields of its JSON data. If they match the name and achievement last saved on RegisterPlayer,
 * sabitYazı replaces the banner with one of two fixed messages and removes it after 21 s.
 * Otherwise the new pair is saved and the banner is removed after 17 s. Removal also plays an
 * animation on OyunPanelManager's tsbilText.
 */
using UnityEngine;
using UnityEngine.UI;
using GameSparks.Api.Requests;
using GameSparks.Api.Responses;

public class kayanYazı : MonoBehaviour {

    
    public Text kayanYazıİsim;
    public Text kayanYazıBaşarı;
    RegisterPlayer gameController;
    public GameObject anaText;
    OyunPanelManager gameController2;

    private void Start()
    {
        gameController = GameObject.FindGameObjectWithTag("GameController").GetComponent<RegisterPlayer>();
        gameController2 = GameObject.FindGameObjectWithTag("Enİyi").GetComponent<OyunPanelManager>();
        // Loads sonAd and sonBaşarı before the request callback compares them.
        gameController.LoadSonBaşarı();

        new LeaderboardDataRequest().SetLeaderboardShortCode("msgled1").SetEntryCount(1).Send((response) => {

            if (!response.HasErrors)
            {
                Debug.Log("Found Leaderboard Data...");

                foreach (var entry in response.Data)
                {

                    kayanYazıİsim.text = entry.JSONData["ad"].ToString();
                    kayanYazıBaşarı.text = entry.JSONData["bas"].ToString();

                    if (kayanYazıİsim.text == gameController.sonAd && kayanYazıBaşarı.text == gameController.sonBaşarı)
                    {
                        sabitYazı();
                    }
                    else
                    {
                        gameController.sonAd = kayanYazıİsim.text;
                        gameController.sonBaşarı = kayanYazıBaşarı.text;
                        anaText.GetComponent<Text>().text = "az önce yeni bir başarı elde etti:";
                        gameController.SaveSonBaşarı();
                        Invoke("kayanYazıYoket", 17f);   
                    }
                }
            }
            else
            {
                Debug.Log("Error Retrieving Leaderboard Data...");
            }
        });

      
    }

    public void kayanYazıYoket()
    {
        // Destroy takes effect at the end of the frame, so the next line still runs.
        Destroy(gameObject);
        gameController2.tsbilText.GetComponent<Animation>().Play("Açıl");
    }

    public void sabitYazı()
    {
        kayanYazıİsim.text = string.Empty;
        kayanYazıBaşarı.text = string.Empty;
        // The int overload excludes the upper bound, so rnd is 1 or 2 and exactly one message is
        // set.
        int rnd = Random.Range(1, 3);

        if (rnd == 1)
        {
            anaText.GetComponent<Text>().text = "Kelimetik oyunumuzu Google Play'de puanlamayı unutmayın!";
        }
        if (rnd == 2)
        {
            anaText.GetComponent<Text>().text = "destek@example.com adresinden bize mail ile ulaşabilirsiniz.";
        }

        Invoke("kayanYazıYoket", 21f);
    }

}
