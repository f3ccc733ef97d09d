/*
 * Runs the main menu panel: it loads the player's saved state, shows their overall and daily
 * leaderboard ranks, and checks with the GameSparks server for a new reward period. The shared
 * player state lives on a RegisterPlayer component found by tag in Awake, and every method here
 * reads and writes it. Start fires two server checks whose callbacks arrive later. One check can
 * award yesterday's leader credit and start achievement popups through günBaşarı. The other grants
 * a 100-star bonus. Scrolling banners and their animations are chained with Invoke, so those
 * method names must stay as the strings say.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;

using UnityEngine.SceneManagement;
using GameSparks.Core;
using GameSparks.Api.Requests;
using GameSparks.Api.Responses;

public class OyunPanelManager : MonoBehaviour {

    /// <summary>
    /// Holds the player's counters, flags and save methods. It is set in Awake, so it is ready
    /// before Start or any button handler runs.
    /// </summary>
    private RegisterPlayer gameController;
    /// <summary>
    /// Found by type rather than tag. Only günBaşarı uses it, to show the achievement popup text
    /// and animation.
    /// </summary>
    private Soal gameController2;

    public Text hoşgeldinText;
    public Text text1;
    public Text text2;
    public Text text3;

    public Text başlık;
    public GameObject eniyiResim;
    public GameObject bugünResim;
    public GameObject başarıResim;
    public GameObject dünResim;

    public GameObject eniyiButon;
    public GameObject bugünButon;
    public GameObject başarıButon;
    public GameObject dünButon;

    public Text seviyeText;
    public Text starText;

    /// <summary>
    /// Text1 to Text10 show "rank.    name" for leaderboard rows one to ten, and Text11 to Text20
    /// show the matching right-hand column. The panel scripts fill these through this component.
    /// </summary>
    public Text Text1;
    public Text Text2;
    public Text Text3;
    public Text Text4;
    public Text Text5;
    public Text Text6;
    public Text Text7;
    public Text Text8;
    public Text Text9;
    public Text Text10;
    public Text Text11;
    public Text Text12;
    public Text Text13;
    public Text Text14;
    public Text Text15;
    public Text Text16;
    public Text Text17;
    public Text Text18;
    public Text Text19;
    public Text Text20;
    public Text bP;
    public GameObject kayanReklam;
    /// <summary>
    /// Taken once when the component is created. dd and dd1 are derived from it, so they keep that
    /// day even if the scene stays open past UTC midnight.
    /// </summary>
    private DateTime dt = DateTime.UtcNow;
    public Transform t1;
    public string dd;
    public string dd1;
    public Text kayanYazıİsim;
    public Text kayanYazıBaşarı;
    public GameObject tsbilText;
    public GameObject kayanY;
    public GameObject kayanY1;
    public GameObject anaPanel;
    private DateTime dt1;
    /// <summary>
    /// Last value of "g" read from the server event in günBirCheck. It is compared with
    /// RegisterPlayer.sonGünBir and then stored there.
    /// </summary>
    public long günlükÖdül;
    public Text dünKayİs1;
    public Text dünKayİs2;
    public string dünKayİs;
    public string dünKayBaş;
    public GameObject dünTebrik;
    public GameObject ödülPanel;
	void Awake () {
        GameObject gameControllerObject = GameObject.FindGameObjectWithTag("GameController");
        gameController =gameControllerObject.GetComponent<RegisterPlayer>();
        gameController2 = FindObjectOfType<Soal>();
	}
	void Start () {

        // Both checks only send requests. Their callbacks run later, so the rest of Start finishes
        // before either reward decision is made.
        günBirCheck();
        günlükÖdülCheck();

        hoşgeldinText.text = "Hoşgeldin "+ gameController.userNameKayıt;
        // Eight-digit UTC date string. It is appended to the daily leaderboard short code.
        dd = dt.ToString("yyyyMMdd");
        // puan is zeroed before LoadPuan, so whatever LoadPuan does starts from zero rather than
        // from the last game's score.
        gameController.puan = 0;
        gameController.LoadPuan();
        // Clears the three multiplier flags and persists them with SaveSonÖdül, so no bonus
        // carries over from the previous round.
        gameController.beşKat = false;
        gameController.sekizKat = false;
        gameController.ikiKat = false;
        gameController.SaveSonÖdül();

        gameController.ikinciŞans = 0;
        gameController.puanBaşarıAlındı = false;

        text1.text = ""+ gameController.puanT;

        // Asks for the player's own entry on board "en1". The rank lands in text2 asynchronously.
        List<string> leaderboards1 = new List<string>();
        leaderboards1.Add("en1");
        new GameSparks.Api.Requests.GetLeaderboardEntriesRequest()
            .SetLeaderboards(leaderboards1)
            .Send((response) =>
            {

              // The null-conditional yields null when the board is absent from the response or has
              // no rank. Either way the label shows 0 instead of throwing.
              if (response.BaseData.GetGSData("en1")?.GetInt("rank") != null)
              {
                  int sıra = (int)response.BaseData.GetGSData("en1").GetInt("rank");
                  text2.text = "" + sıra;
              }
              else  {text2.text = "" + 0;}
            });



                List<string> leaderboards2 = new List<string>();
                // Daily board for today, for example "day1.day." followed by the eight digits of
                // dd.
                leaderboards2.Add("day1.day."+dd);
                new GameSparks.Api.Requests.GetLeaderboardEntriesRequest()
                    .SetLeaderboards(leaderboards2)
                    .Send((response1) =>
                    {

                      if (response1.BaseData.GetGSData("day1.day."+dd)?.GetInt("rank") != null)
                      {
                          int sıra = (int)response1.BaseData.GetGSData("day1.day."+dd).GetInt("rank");
                          text3.text = "" + sıra;

                      }
                      else  {text3.text = "" + 0; }
                    });


    }

    /// <summary>
    /// Re-runs most of Start's setup for returning to the menu. It also sets the level and
    /// achievement-point labels and schedules the banner after 10 seconds, but it does not run the
    /// two server checks. It queries boards "en" and "day.day."+dd rather than the ones Start uses.
    /// </summary>
    public void başlangıç() {
        hoşgeldinText.text = "Hoşgeldin "+ gameController.userNameKayıt;
        dd = dt.ToString("yyyyMMdd");
        gameController.puan = 0;
        gameController.LoadPuan();
        seviyeText.text = gameController.seviyeText;

        gameController.puanBaşarıAlındı = false;

        gameController.beşKat = false;
        gameController.sekizKat = false;
        gameController.ikiKat = false;

        gameController.SaveSonÖdül();

        gameController.ikinciŞans = 0;

        // Invoke looks the method up by name, so renaming kayanYazıı breaks this call without a
        // compile error.
        Invoke("kayanYazıı", 10f);
        text1.text = ""+ gameController.puanT;

        bP.text = ""+ gameController.BaşarıPuanı;
        List<string> leaderboards1 = new List<string>();
        leaderboards1.Add("en");
        new GameSparks.Api.Requests.GetLeaderboardEntriesRequest()
            .SetLeaderboards(leaderboards1)
            .Send((response) =>
            {

              if (response.BaseData.GetGSData("en")?.GetInt("rank") != null)
              {
                  int sıra = (int)response.BaseData.GetGSData("en").GetInt("rank");
                  text2.text = "" + sıra;
              }
              else  {text2.text = "" + 0;}
            });



        List<string> leaderboards2 = new List<string>();
        leaderboards2.Add("day."+"day."+dd);
        new GameSparks.Api.Requests.GetLeaderboardEntriesRequest()
            .SetLeaderboards(leaderboards2)
            .Send((response1) =>
            {

              if (response1.BaseData.GetGSData("day."+"day."+dd)?.GetInt("rank") != null)
              {
                  int sıra = (int)response1.BaseData.GetGSData("day."+"day."+dd).GetInt("rank");
                  text3.text = "" + sıra;

              }
              else  {text3.text = "" + 0; }
            });


    }

    /// <summary>
    /// Spawns the kayanY banner as a child of t1 at t1's position and rotation. Two seconds later
    /// it closes tsbilText via kayanYazı2.
    /// </summary>
    public void kayanYazıı() {
        Instantiate(kayanY, t1.position, t1.rotation, t1);
        Invoke("kayanYazı2", 2f);
    }

    public void kayanYazı2() {
        Animation animation1 = tsbilText.GetComponent<Animation>();
        animation1.Play("Kapan");
    }

    /// <summary>
    /// Blanks the twenty leaderboard rows, so a board with fewer entries leaves no text from another.
    /// </summary>
    public void satırlarıTemizle() {
        foreach (Text row in new[] { Text1, Text2, Text3, Text4, Text5, Text6, Text7, Text8, Text9, Text10,
            Text11, Text12, Text13, Text14, Text15, Text16, Text17, Text18, Text19, Text20 })
            row.text = string.Empty;
    }

    /// <summary>
    /// Closes tsbilText at once and plays "Açıl" on it 23 seconds later through kayanYazı3. It is
    /// reached only after the yesterday-leader banner.
    /// </summary>
    public void kayanYazı21() {
        Animation animation1 = tsbilText.GetComponent<Animation>();
        animation1.Play("Kapan");
        Invoke("kayanYazı3", 23f);
    }

    public void kayanYazı3() {
        Animation animation1 = tsbilText.GetComponent<Animation>();
        animation1.Play("Açıl");
    }

    /// <summary>
    /// First posts the current günBir, then sends event "dene" and reads "g" from its script data.
    /// A value different from sonGünBir triggers a lookup of yesterday's daily board. An unchanged
    /// value or an error response shows the ordinary banner instead.
    /// </summary>
    public void günBirCheck() {

        günBirGönder();
        new GameSparks.Api.Requests.LogEventRequest()
            .SetEventKey("dene").SetEventAttribute("g", 0)
            .Send((response) =>
            {
                if (!response.HasErrors )
                {
                    Debug.Log("Received Player Data From GameSparks...");

                    günlükÖdül = response.ScriptData.GetLong("g").Value;
                    // Only a changed "g" leads to the yesterday lookup. If "g" still equals
                    // sonGünBir, the same check made again does nothing but show the banner.
                    if (günlükÖdül!=gameController.sonGünBir)
                    {
                            dt1 = dt.AddDays(-1);
                            dd1 = dt1.ToString("yyyyMMdd");

                            // Requests only the top entry of yesterday's daily board, with dd1
                            // computed as dt minus one day in the same eight-digit format.
                            new GameSparks.Api.Requests.LeaderboardDataRequest()
                                 .SetLeaderboardShortCode("day1.day."+dd1)
                                 .SetEntryCount( 1 )
                                 .Send( ( response1 ) => {
                                 if (!response1.HasErrors)
                                 {
                                     Debug.Log("Found Leaderboard Data...");
                                     foreach (var entry in response1.Data)
                                      {

                                         dünKayİs = entry.UserName.ToString();
                                         dünKayBaş = entry.JSONData["p"].ToString();

                                         // The player is credited only when yesterday's
                                         // first-place user name equals their stored
                                         // userNameKayıt. günBir is then posted again with the new
                                         // count, and achievements are evaluated one second later.
                                         if (dünKayİs==gameController.userNameKayıt)
                                         {
                                           gameController.günBir+=1;
                                           günBirGönder();
                                           dünTebrik.SetActive(true);
                                           Invoke("günBaşarı", 1f);
                                         }
                                         // The stored value is updated inside the loop. If
                                         // yesterday's board returns no entries, sonGünBir keeps
                                         // its old value and the lookup runs again on the next
                                         // check.
                                         gameController.sonGünBir = günlükÖdül;
                                         gameController.SaveSonÖdül();
                                         dünKayİs1.text = dünKayİs;
                                         dünKayİs2.text = dünKayBaş;

                                         // Shows the yesterday-leader banner with the name and "p"
                                         // value written just above, then schedules kayanYazı21
                                         // two seconds later.
                                         Instantiate(kayanY1, t1.position, t1.rotation, t1);
                                         Invoke("kayanYazı21", 2f);

                                      }
                                 }
                                 else {Debug.Log("Error Retrieving Leaderboard Data...");}
                             });
                    }
                    else {
                        kayanYazıı();
                    }

                }else {kayanYazıı();}
            });
    }

    /// <summary>
    /// Sends the same "dene" event but compares "g" with a separate stored field,
    /// sonGünlükÖdül2nci. Each check therefore reacts to a new value once, independently of the
    /// other. Error responses are ignored.
    /// </summary>
    public void günlükÖdülCheck() {

        new GameSparks.Api.Requests.LogEventRequest()
            .SetEventKey("dene").SetEventAttribute("g", 0)
            .Send((response) =>
            {
                if (!response.HasErrors )
                {
                    Debug.Log("Received Player Data From GameSparks...");

                    long yeniGünlükÖdül = response.ScriptData.GetLong("g").Value;
                    // For example, stored 7 and server 8 opens ödülPanel, adds 100 to star1 and
                    // star2, and stores 8. A second call with 8 does nothing.
                    if (yeniGünlükÖdül!=gameController.sonGünlükÖdül2nci)
                    {
                        ödülPanel.SetActive(true);
                        gameController.star1 +=100;
                        gameController.star2 +=100;
                        gameController.sonGünlükÖdül2nci = yeniGünlükÖdül;
                        gameController.SaveSonÖdül();
                    }

                }
            });
    }

    /// <summary>
    /// Four tiers at günBir 1, 3, 5 and 10, each guarded by its own flag, so every tier pays out
    /// once. Tiers are checked in order within one call. With all flags false and günBir 5, three
    /// blocks run: the popup ends on "LİDER-5" and BaşarıPuanı rises by 100+300+500 = 900.
    /// </summary>
    public void günBaşarı( ) {
        if (gameController.günBir>=1 && !gameController.gün1) {
          gameController.gün1 = true;
          gameController2.başarıText.text = "LİDER-1";
          gameController2.başarıTebrik.SetActive(true);
          gameController2.başarıTebrik.GetComponent<Animation>().Play("YAGiriş");
          gameController.currentBaşarı = "LİDER-1";
          gameController.başarıMesajKayıt();
          gameController.BaşarıPuanı+=100;
          gameController.bitenGünBaşarı+=1;
          gameController.SeviyeKontrol();
          gameController.SaveBaşarı();
        }

        if (gameController.günBir>=3 && !gameController.gün3) {
            gameController.gün3 = true;
            gameController2.başarıText.text = "LİDER-3";
            gameController2.başarıTebrik.SetActive(true);
            gameController2.başarıTebrik.GetComponent<Animation>().Play("YAGiriş");
            gameController.currentBaşarı = "LİDER-3";
            gameController.başarıMesajKayıt();
            gameController.BaşarıPuanı+=300;
            gameController.bitenGünBaşarı+=1;
            gameController.SeviyeKontrol();
            gameController.SaveBaşarı();
        }

        if (gameController.günBir>=5 && !gameController.gün5) {
            gameController.gün5 = true;
            gameController2.başarıText.text = "LİDER-5";
            gameController2.başarıTebrik.SetActive(true);
            gameController2.başarıTebrik.GetComponent<Animation>().Play("YAGiriş");
            gameController.currentBaşarı = "LİDER-5";
            gameController.başarıMesajKayıt();
            gameController.BaşarıPuanı+=500;
            gameController.bitenGünBaşarı+=1;
            gameController.SeviyeKontrol();
            gameController.SaveBaşarı();
        }

        if (gameController.günBir>=10 && !gameController.gün10) {
            gameController.gün10 = true;
            gameController2.başarıText.text = "LİDER-10";
            gameController2.başarıTebrik.SetActive(true);
            gameController2.başarıTebrik.GetComponent<Animation>().Play("YAGiriş");
            gameController.currentBaşarı = "LİDER-10";
            gameController.başarıMesajKayıt();
            gameController.BaşarıPuanı+=1000;
            gameController.bitenGünBaşarı+=1;
            gameController.SeviyeKontrol();
            gameController.SaveBaşarı();
        }
    }

    /// <summary>
    /// Posts günBir as attribute "gB" of event "gunBir". The result is only logged, so a failed
    /// post is not retried.
    /// </summary>
    public void günBirGönder() {
        new GameSparks.Api.Requests.LogEventRequest()
            .SetEventKey("gunBir").SetEventAttribute("gB", gameController.günBir)
            .Send((response) => {
                if (!response.HasErrors)
                {
                    Debug.Log("Score Posted Successfully...");
                }
                else
                {
                    Debug.Log("Error Posting Score...");
                }
        });
    }

    /// <summary>
    /// Copies level text, star1 and BaşarıPuanı into the labels every frame, so changes made
    /// elsewhere, such as star purchases, show without further calls.
    /// </summary>
    void Update () {
        seviyeText.text = gameController.seviyeText;
        starText.text = ""+gameController.star1;

        bP.text = ""+ gameController.BaşarıPuanı;

        }
}
