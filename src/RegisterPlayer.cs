/*
 * Handles account sign-up and sign-in through GameSparks, Google Mobile Ads interstitial and
 * rewarded video ads, score-tier achievements and the player level. It stores all of this as small
 * binary files under Application.persistentDataPath. The object survives scene loads, so its
 * public fields act as shared state for later scenes. Start loads every save group, then
 * SeviyeKontrol recomputes the level, saves it and reports it. Every successful login path ends in
 * Yenioyun, which loads the game scene two seconds later. Achievement checks chain into a
 * leaderboard read followed by a message post.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using GameSparks.Api.Requests;
using GameSparks.Api.Messages;
using GameSparks.Api.Responses;
using GameSparks.RT;
using System.Runtime.Serialization.Formatters.Binary;
using GoogleMobileAds.Api;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Keeps its state across scenes (see Start), so other components can read and change these public
/// fields between levels.
/// </summary>
public class RegisterPlayer : MonoBehaviour {
    public Text userNameInput;
    public Text displayNameInput;
    public Text passwordInput;

    public Text userNameInput2;
    public Text passwordInput2;
    public GameObject uyarı;
    public GameObject uyarı2;
    public GameObject uyarı3;
    public GameObject uyarı4;
    /// <summary>
    /// Username as registered, restored by LoadKullanıcıAdı and sent with achievement messages;
    /// login compares typed names against it.
    /// </summary>
    public string userNameKayıt;

    /// <summary>
    /// Password saved next to userNameKayıt; GirişButton sends it on automatic login.
    /// </summary>
    public string userNameSifre;
    /// <summary>
    /// True sends the main login button to the registration panel instead of logging in. It keeps
    /// its Inspector value when no save file exists, because Loadilkoı only overwrites it from the
    /// file.
    /// </summary>
    public bool ilkoyun;

    public GameObject kayıtPanel;
    public GameObject girişPanel;
    public GameObject girişuyarı;
    public GameObject mainPanel;
    public GameObject oyunPanel;
    public GameObject yarışPanel;
    /// <summary>
    /// Set by onValueChanged or otmGiriş and written by SaveOtm; nothing in this class reads it
    /// back except LoadOtm.
    /// </summary>
    public bool otmGir;
    public GameObject otmbutton;
    public GameObject otmtext;
    public GameObject baglanPanel;
    public GameObject eniyiPanel;
    public GameObject anaPanel;
    public GameObject nasılPanel;
    public int puanT;
    public int puan;
    public GameObject bağlanıyor;
    public GameObject OKPanel;

    public bool ikinciTur;
    public bool ikiKat;
    public bool beşKat;
    public bool sekizKat;
    public int hamlesayısı;
    public int ikiKatPuan;
    public int beşKatPuan;
    public int sekizKatPuan;
    public int ikinciŞans;
    public int artiBeş;

    public int star1;
    public int star2;
    public int starTop;
    public long sonGünlükÖdülx3;
    public long sonGünlükÖdül2nci;
    public long sonGünlükÖdül5Sn;
    public long sonGünBir;
    /// <summary>
    /// Counts toward interstitials: Reklam shows one ad only once this reaches 10, then subtracts
    /// 10, so any surplus carries over.
    /// </summary>
    public int reklamSayaç;
    public bool bidahaGösterme;
    public bool anlamGösterKullanıldı;

    public string currentBaşarı;
    public string dünBirİsim;
    public string dünBirPuan;
    public int günBir;
    public int anlamGöster;
    /// <summary>
    /// Chooses what a rewarded video pays out in OyuncuyuOdullendir: stars when true, a
    /// second-chance continuation when false.
    /// </summary>
    public bool denem;
    public bool artiüçkullanıldı;
    public bool artibeşkullanıldı;
    public bool artibeş;
    public int BaşarıPuanı;
    public int artiüç;
    public int Seviye;
    public int SeviyeKatsayısı;
    public int SeviyeKatsayısı2;

    public bool dörtKolay;
    public bool dörtZor;
    public bool beşKolay;
    public bool beşZor;
    public bool altıKolay;
    public bool altıZor;
    public bool yediKolay;
    public bool yediZor;
    public bool sekizKolay;
    public bool sekizZor;
    public bool dokuzKolay;
    public bool dokuzZor;
    public bool onKolay;
    public bool onZor;
    public bool onbirKolay;
    public bool onbirZor;
    public bool puanOnbin;
    public bool puan20bin;
    public bool puan30bin;
    public bool puan50bin;
    public bool puan80bin;
    public bool puan100bin;
    public bool puan120bin;
    public bool puan150bin;
    public bool puan200bin;
    public bool puan250bin;
    public bool puan300bin;
    public bool puan500bin;
    public bool gün1;
    public bool gün3;
    public bool gün5;
    public bool gün10;
    public string seviyeText;
    public string sonAd;
    public string sonBaşarı;

    /// <summary>
    /// Found by the "Core" tag each time it is needed rather than cached at Start, since the
    /// WordScramble object lives in a scene loaded later.
    /// </summary>
    private WordScramble gameController;


    /// <summary>
    /// Recreated after every close by YeniReklamAl, so one instance serves only a single showing.
    /// </summary>
    InterstitialAd reklamObjesi;
    public RewardBasedVideoAd reklamObjesi2;

    public int bitenBölümBaşarı;
    public int bitenPuanBaşarı;
    public int bitenGünBaşarı;

    /// <summary>
    /// Next message index, taken from the top leaderboard entry plus one in başarıMesajKayıt and
    /// sent as "led" in başarıMesajKayıt2.
    /// </summary>
    public int mesajSayaç;

    /// <summary>
    /// Latch that lets başarıPuanKontrol award at most one score tier; no code in this class clears
    /// it once it is set.
    /// </summary>
    public bool puanBaşarıAlındı;

    public bool zor1;
    public bool zor2;
    public bool zor3;
    public bool zor4;

    public GameObject beşKatSp;
    public GameObject sekizKatSp;
    public GameObject ikiKatSp;

    public GameObject giriş1;
    public GameObject giriş2;
    public GameObject giriş3;
    public GameObject giriş4;

    // Use this for initialization
    public void Start(){
        // Keeping this object through SceneManager.LoadScene is what lets the loaded saves and
        // login data reach later scenes.
        DontDestroyOnLoad(gameObject);
        // Passing nulls reuses the close handler's signature to load the first interstitial.
        YeniReklamAl(null, null);
        // Resets the ad counter on every start; this counter is not stored in any save file.
        reklamSayaç = 0;

        // Get singleton reward based video ad reference.
        RewardBasedVideoAd rewardBasedVideo = RewardBasedVideoAd.Instance;
        // Requests the first rewarded video before the close handler is attached; later loads are
        // triggered by each close.
        YeniReklamAl2(null, null);

        // RewardBasedVideoAd is a singleton, so handlers should only be registered once.
        rewardBasedVideo.OnAdClosed += YeniReklamAl2;
        rewardBasedVideo.OnAdRewarded += OyuncuyuOdullendir;
        // Loads every save group before SeviyeKontrol, because it derives the level from the
        // loaded BaşarıPuanı and then overwrites the achievement file with the result.
        Loadilkoı();
        LoadOtm();
        LoadPuan();
        LoadSonÖdül();
        LoadBaşarı();
        LoadReklam();
        // Also posts the level to the server on each start, through başarıPuanıGönder.
        SeviyeKontrol();
        
        anaPanel.GetComponent<Animation>().Play("anapanel");
    }

    // The singleton outlives this object, so its handlers are taken off again.
    void OnDestroy()
    {
        RewardBasedVideoAd.Instance.OnAdClosed -= YeniReklamAl2;
        RewardBasedVideoAd.Instance.OnAdRewarded -= OyuncuyuOdullendir;
    }



    /// <summary>
    /// Example: with reklamSayaç at 13, one ad is queued and the counter drops to 3; at 9 nothing
    /// happens.
    /// </summary>
    public void Reklam() {
        if (reklamSayaç >= 10) {
            reklamSayaç -= 10;
            StartCoroutine(ReklamiGostert());
        }
    }
    /// <summary>
    /// Polls once per frame until the interstitial has loaded, then shows it; if loading never
    /// completes, the coroutine keeps waiting until this object is destroyed.
    /// </summary>
    IEnumerator ReklamiGostert() {

        while (!reklamObjesi.IsLoaded()) {
            yield return null;
        }
        reklamObjesi.Show();
    }
    /// <summary>
    /// Shows the shared rewarded video singleton; its payout and reload arrive later through the
    /// handlers registered in Start.
    /// </summary>
    public void ReklamiGoster2() {
        RewardBasedVideoAd rewardBasedVideo = RewardBasedVideoAd.Instance;
        rewardBasedVideo.Show();
    }
    /// <summary>
    /// Destroys the previous interstitial before replacing it. The new ad subscribes this same
    /// method to its OnAdClosed event, so each close loads the next ad.
    /// </summary>
    public void YeniReklamAl(object sender, EventArgs args) {
        if (reklamObjesi != null) {
            reklamObjesi.Destroy();
        }
        reklamObjesi = new InterstitialAd("ca-app-pub-0000000000000000/INTERSTITIAL_AD_UNIT_ID");
        reklamObjesi.OnAdClosed += YeniReklamAl;
        AdRequest istek = new AdRequest.Builder().Build();
        reklamObjesi.LoadAd(istek);
    }
    /// <summary>
    /// Runs at start and on every rewarded-ad close, so the next video is already loading before
    /// the player asks for it.
    /// </summary>
    public void YeniReklamAl2(object sender, EventArgs args) {
        RewardBasedVideoAd rewardBasedVideo = RewardBasedVideoAd.Instance;
        AdRequest request = new AdRequest.Builder().Build();
        rewardBasedVideo.LoadAd(request, "ca-app-pub-0000000000000000/REWARDED_AD_UNIT_ID");
    }
    /// <summary>
    /// The (int) cast drops any fractional part of the reward amount. Both star counters grow by
    /// the same amount and are saved at once through SaveSonÖdül.
    /// </summary>
    private void OyuncuyuOdullendir(object sender, Reward odul) {
        Debug.Log("Ödül türü: " + odul.Type);
        if (denem) {
            star1 += (int)odul.Amount;
            star2 += (int)odul.Amount;
            SaveSonÖdül();
        } else {
        // Without the stars flag, the reward resumes the current round through WordScramble
        // instead.
        ikinciŞansPanel();    
        }
        

    }











    /// <summary>
    /// Entry point of the main login button. A first-time player goes to registration; otherwise
    /// the saved credentials are sent without showing a login form.
    /// </summary>
    public void GirişButton()
    {
        if (ilkoyun == true)
        {
            anaPanel.SetActive(false);
            kayıtPanel.SetActive(true);
        }
        else
        {
            // Credentials must be reloaded from disk first, because an empty saved pair reaches
            // the request unchanged when the file is missing.
            LoadKullanıcıAdı();
            baglaniyor();
            anaPanel.SetActive(false);
            new AuthenticationRequest()
                .SetUserName(userNameKayıt)
                .SetPassword(userNameSifre)
                .Send((response) =>
                {
                    if (!response.HasErrors)
                    {
                        Debug.Log("Player Authenticated...");
                        // Posts event "c" with p = 0 after login. The scene change below does not
                        // wait for this reply, which is only logged.
                        new LogEventRequest().SetEventKey("c").SetEventAttribute("p", 0).Send((response1) =>
                        {
                            if (!response1.HasErrors)
                            {
                                Debug.Log("Score Posted Successfully...");
                            }
                            else
                            {
                                Debug.Log("Error Posting Score...");

                            }
                        });
                        Yenioyun();
                    }
                    else
                    {
                        Debug.Log("Error Authenticating Player...");
                        // On failure the loading visuals are hidden and warning uyarı3 is shown;
                        // the main panel stays hidden.
                        anaPanel.SetActive(false);
                        baglanPanel.SetActive(false);
                        uyarı3.SetActive(true);
                        rekKapa();

                    }
                });
        }
    }

    #region Register
    //Registering the Player
    public void RegisterPlayerButton()
    {
        // Rejects usernames longer than ten characters before any request is sent; they get the
        // same warning as a server-side failure.
        if (userNameInput.text.Length <= 10)
        {
            new RegistrationRequest()
                .SetDisplayName(displayNameInput.text)
                .SetPassword(passwordInput.text)
                .SetUserName(userNameInput.text)
                .Send((response) =>
                {
                    if (!response.HasErrors)
                    {
                        Debug.Log("Player Registered…");
                        // Credentials are copied from the input fields only after the server
                        // accepts them, so a failed registration leaves the saved pair untouched.
                        userNameKayıt = userNameInput.text;
                        userNameSifre = passwordInput.text;
                        new LogEventRequest().SetEventKey("c").SetEventAttribute("p", 0).Send((response1) =>
                        {
                            if (!response1.HasErrors)
                            {
                                Debug.Log("Score Posted Successfully...");
                            }
                            else
                            {
                                Debug.Log("Error Posting Score...");

                            }
                        });
                        SaveKullanıcıAdı();
                        // Clearing and saving the first-play flag makes the next GirişButton press
                        // log in automatically with the credentials just saved.
                        ilkoyun = false;
                        Saveilko();
                        kayıtPanel.SetActive(false);
                        baglaniyor();
                        Yenioyun();


                    }
                    else
                    {
                        Debug.Log("Error Registering Player");
                        kayıtPanel.SetActive(false);
                        uyarı.SetActive(true);
                        rekKapa();

                    }
                });
        }
        else
        {
            kayıtPanel.SetActive(false);
            uyarı.SetActive(true);
            rekKapa();
        }

    }
    #endregion
    #region Giriş
    //Authentication the Player

    public void rekKapa() {
        // Hides all four loading visuals, since baglaniyor may have shown any one of them.
        giriş1.SetActive(false);
        giriş2.SetActive(false);
        giriş3.SetActive(false);
        giriş4.SetActive(false);
}

     /// <summary>
     /// Continues the current round in the WordScramble component tagged "Core"; this fails if no
     /// such object is in the loaded scene.
     /// </summary>
     public void ikinciŞansPanel()
    {

        GameObject gameControllerObject = GameObject.FindGameObjectWithTag("Core");
        gameController = gameControllerObject.GetComponent<WordScramble>();
        gameController.ikinciŞansDevam();
    }

    /// <summary>
    /// Manual login: the typed username must equal the locally saved one before the server is
    /// asked, so another account cannot sign in on this device through this form.
    /// </summary>
    public void AuthorizePlayerButton()
    {
        LoadKullanıcıAdı();
        if (userNameKayıt == userNameInput2.text)
        {


            new AuthenticationRequest()
                .SetUserName(userNameInput2.text)
                .SetPassword(passwordInput2.text)
                .Send((response) =>
                {
                    if (!response.HasErrors)
                    {
                        Debug.Log("Player Authenticated...");
                        new LogEventRequest().SetEventKey("c").SetEventAttribute("p", 0).Send((response1) =>
                        {
                            if (!response1.HasErrors)
                            {
                                Debug.Log("Score Posted Successfully...");
                            }
                            else
                            {
                                Debug.Log("Error Posting Score...");

                            }
                        });
                        // Persists whatever otmGir holds at this moment, including a change made
                        // through onValueChanged.
                        SaveOtm();
                        Yenioyun();
                    }
                    else
                    {
                        girişPanel.SetActive(false);
                        Debug.Log("Error Authenticating Player...");
                        uyarı3.SetActive(true);

                    }
                });


        }
        else
        {
            // A name that does not match the saved one shows warning uyarı2 without any network
            // request.
            girişPanel.SetActive(false);
            uyarı2.SetActive(true);
        }
    }
    #endregion


    public void baglaniyor()
    {
        // The integer overload of Random.Range excludes its upper bound, so rnd is 1 to 4 and
        // exactly one of the four visuals appears.
        int rnd = UnityEngine.Random.Range(1, 5);
        if (rnd == 1) {
            giriş1.SetActive(true);
        }
        if (rnd == 2) {
            giriş2.SetActive(true);
        }
        if (rnd == 3) {
            giriş3.SetActive(true);
        }
        if (rnd == 4) {
            giriş4.SetActive(true);
        }
        baglanPanel.SetActive(true);
    }

    /// <summary>
    /// Sets the flag to true on every change; a toggle that is turned back off does not clear it.
    /// </summary>
    public void onValueChanged()
    {
        otmGir = true;
    }

    public void Yenioyun()
    {
        // Yenioyun2 is called by name after two seconds, which gives the loading panel time to
        // show; renaming that method breaks this call without a compile error.
        Invoke("Yenioyun2", 2f);
    }

    public void Yenioyun2()
    {
        // Clears the round score before the game scene loads, so başarıPuanKontrol starts from
        // zero in the new session.
        puan = 0;
        baglanPanel.SetActive(false);
        rekKapa();
        SceneManager.LoadScene("Giriş 4");
    }

    public void KapatGiriş()
    {
        girişPanel.SetActive(false);
    }

    public void KapatKayıt()
    {
        kayıtPanel.SetActive(false);
    }

    public void KapatUyarı()
    {
        uyarı.SetActive(false);
    }

    public void KapatGirişUyarı()
    {
        girişuyarı.SetActive(false);
    }

    public void nasılOynanır()
    {
        nasılPanel.SetActive(true);
    }
    public void kapatnasılOynanır()
    {
        nasılPanel.SetActive(false);
    }

    public void enİyiler()
    {
        eniyiPanel.SetActive(true);
    }

    public void AnaMenu()
    {
        // The panel is activated before the scene change; it survives the change because this
        // object is kept across loads.
        anaPanel.SetActive(true);
        SceneManager.LoadScene("kel");
    }

    /// <summary>
    /// Asks the server for value "g" through event "dene", stores it as sonGünlükÖdülx3 and saves
    /// the reward file. On an error reply the local value is left unchanged.
    /// </summary>
    public void günVidAlındı()
    {
        new LogEventRequest()
            .SetEventKey("dene")
            .SetEventAttribute("g", 0)
            .Send((response) =>
            {
                if (!response.HasErrors)
                {
                    Debug.Log("Received Player Data From GameSparks...");
                    sonGünlükÖdülx3 = response.ScriptData.GetLong("g").Value;
                    SaveSonÖdül();
                }
            });


    }

    public void kapatenİyiler()
    {
        eniyiPanel.SetActive(false);
    }



    /// <summary>
    /// Checks only the first score tier that has not been earned, and only while no tier has been
    /// awarded in this session. Example: with the 1000 tier already earned and puan 6000, only the
    /// 2000 tier is granted (+20 points); reaching 5000 needs another call after the latch has been
    /// cleared.
    /// </summary>
    public void başarıPuanKontrol() {
        GameObject gameControllerObject = GameObject.FindGameObjectWithTag("Core");
        gameController = gameControllerObject.GetComponent<WordScramble>();
        // Flag names do not match the thresholds they guard; for example puan30bin marks the 5000
        // tier. The flag to set is the one in each branch.
        if (puanOnbin == false && puanBaşarıAlındı == false)
        {
            if (puan >= 1000) {
                puanBaşarıAlındı = true;
                puanOnbin = true;
                currentBaşarı = "1.000 PUAN";
                // The message request reads currentBaşarı when its leaderboard reply arrives, so
                // the text must be set before this call.
                başarıMesajKayıt();
                BaşarıPuanı = BaşarıPuanı + 10;
                bitenPuanBaşarı = bitenPuanBaşarı + 1;
                gameController.digerBaşarı();
            } 
        }
        else if (puan20bin == false && puanBaşarıAlındı == false)
        {
            if (puan >= 2000)
            {
                puan20bin = true;
                puanBaşarıAlındı = true;
                currentBaşarı = "2.000 PUAN";
                başarıMesajKayıt();
                gameController.digerBaşarı();
                BaşarıPuanı = BaşarıPuanı + 20;
                bitenPuanBaşarı = bitenPuanBaşarı + 1;
                
            }
        }
        else if (puan30bin == false && puanBaşarıAlındı == false)
        {
            if (puan >= 5000)
            {
                puan30bin = true;
                puanBaşarıAlındı = true;
                currentBaşarı = "5.000 PUAN";
                başarıMesajKayıt();
                gameController.digerBaşarı();
                BaşarıPuanı = BaşarıPuanı + 50;
                bitenPuanBaşarı = bitenPuanBaşarı + 1;
            }
        }
        else if (puan50bin == false && puanBaşarıAlındı == false)
        {
            if (puan >= 10000)
            {
                puan50bin = true;
                puanBaşarıAlındı = true;
                currentBaşarı = "10.000 PUAN";
                başarıMesajKayıt();
                gameController.digerBaşarı();
                BaşarıPuanı = BaşarıPuanı + 100;
                bitenPuanBaşarı = bitenPuanBaşarı + 1;
            }
        }
        else if (puan80bin == false && puanBaşarıAlındı == false)
        {
            if (puan >= 20000)
            {
                puan80bin = true;
                puanBaşarıAlındı = true;
                currentBaşarı = "20.000 PUAN";
                başarıMesajKayıt();
                gameController.digerBaşarı();
                BaşarıPuanı = BaşarıPuanı + 200;
                bitenPuanBaşarı = bitenPuanBaşarı + 1;
            }
        }
        else if (puan100bin == false && puanBaşarıAlındı == false)
        {
            if (puan >= 50000)
            {
                puan100bin = true;
                puanBaşarıAlındı = true;
                currentBaşarı = "50.000 PUAN";
                başarıMesajKayıt();
                gameController.digerBaşarı();
                BaşarıPuanı = BaşarıPuanı + 300;
                bitenPuanBaşarı = bitenPuanBaşarı + 1;
            }
        }
        else if (puan120bin == false && puanBaşarıAlındı == false)
        {
            if (puan >= 100000)
            {
                puan120bin = true;
                puanBaşarıAlındı = true;
                currentBaşarı = "100.000 PUAN";
                başarıMesajKayıt();
                gameController.digerBaşarı();
                BaşarıPuanı = BaşarıPuanı + 500;
                bitenPuanBaşarı = bitenPuanBaşarı + 1;
            }
        }
        else if (puan150bin == false && puanBaşarıAlındı == false)
        {
            if (puan >= 250000) {
                puan150bin = true;
                puanBaşarıAlındı = true;
                currentBaşarı = "250.000 PUAN";
                başarıMesajKayıt();
                gameController.digerBaşarı();
                BaşarıPuanı = BaşarıPuanı + 1000;
                bitenPuanBaşarı = bitenPuanBaşarı + 1;
            }
        }

            // The delay lets the point changes above settle before the level is recalculated,
            // saved and posted.
            Invoke("SeviyeKontrol", 0.5f);
    }

    /// <summary>
    /// Maps achievement points to a level. Example: 1500 falls in [1000, 2000), giving level 2,
    /// "Kalfa" and coefficient 12. Below 500, only the text changes, and Seviye and both
    /// coefficients keep their previous values.
    /// </summary>
    public void SeviyeKontrol()
    {

        if (BaşarıPuanı >= 500 && BaşarıPuanı < 1000)
        {
            Seviye = 1;
            seviyeText = "Çırak";
            SeviyeKatsayısı = 11;
            SeviyeKatsayısı2 = 10;
        }
        else if (BaşarıPuanı >= 1000 && BaşarıPuanı < 2000)
        {
            Seviye = 2;
            seviyeText = "Kalfa";
            SeviyeKatsayısı = 12;
            SeviyeKatsayısı2 = 10;
        }
        else if (BaşarıPuanı >= 2000 && BaşarıPuanı < 5000)
        {
            Seviye = 3;
            seviyeText = "Usta ";
            SeviyeKatsayısı = 13;
            SeviyeKatsayısı2 = 10;
        }
        else if (BaşarıPuanı >= 5000 && BaşarıPuanı < 10000)
        {
            Seviye = 4;
            seviyeText = "Uzman";
            SeviyeKatsayısı = 14;
            SeviyeKatsayısı2 = 10;
        }
        else if (BaşarıPuanı >= 10000)
        {
            Seviye = 5;
            seviyeText = "Alim";
            SeviyeKatsayısı = 15;
            SeviyeKatsayısı2 = 10;
        }
        else
        {
            seviyeText = "Acemi";
        }
        // Every recalculation rewrites the whole achievement file and posts the result, including
        // the first run made from Start.
        SaveBaşarı();
        başarıPuanıGönder();
    }

    public void başarıPuanıGönder()
    {
        // Sends the current points and level text to the server as event "bas"; the reply is only
        // logged.
        new LogEventRequest()
            .SetEventKey("bas")
            .SetEventAttribute("bp", BaşarıPuanı)
            .SetEventAttribute("sev", seviyeText)
            .Send((response) =>
            {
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
    /// Reads the single top entry of leaderboard "msgled1" and uses its "led" value plus one as the
    /// next message index. With no entries, mesajSayaç keeps its previous value. The post runs only
    /// after a successful read.
    /// </summary>
    public void başarıMesajKayıt() {
        new LeaderboardDataRequest()
            .SetLeaderboardShortCode("msgled1")
            .SetEntryCount(1)
            .Send((response) =>
            {
                if (!response.HasErrors)
                {
                    Debug.Log("Found Leaderboard Data...");
                    foreach (var entry in response.Data)
                    {
                        mesajSayaç = (int)entry.GetNumberValue("led") + 1;
                    }
                    başarıMesajKayıt2();
                }
                else
                {
                    Debug.Log("Error Retrieving Leaderboard Data...");
                }
            });
    }

    /// <summary>
    /// Posts the username, the achievement text and the message index as event "msg".
    /// </summary>
    public void başarıMesajKayıt2() {
        new LogEventRequest()
            .SetEventKey("msg")
            .SetEventAttribute("ad", userNameKayıt)
            .SetEventAttribute("bas", currentBaşarı)
            .SetEventAttribute("led", mesajSayaç)
            .Send((response) =>
            {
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
    /// Enables automatic login only when the typed name matches the saved username, then replaces
    /// the button with its text. A mismatch returns without any visible response.
    /// </summary>
    public void otmGiriş() {
        LoadKullanıcıAdı();
        if (userNameInput2.text == userNameKayıt)
        {
            otmGir = true;
            SaveOtm();
            otmbutton.SetActive(false);
            otmtext.SetActive(true);
        }
        else { return; }
    }

    /// <summary>
    /// Each multiplier icon is shown only while its stored count is above zero, so the icons follow
    /// the counts loaded by LoadSonÖdül.
    /// </summary>
    public void tebrikGiriş() {
        if (sekizKatPuan > 0)
        {
            sekizKatSp.SetActive(true);
        }
        else
        {
            sekizKatSp.SetActive(false);
        }
        if (beşKatPuan > 0)
        {
            beşKatSp.SetActive(true);
        }
        else
        {
            beşKatSp.SetActive(false);
        }
        if (ikiKatPuan > 0)
        {
            ikiKatSp.SetActive(true);
        }
        else
        {
            ikiKatSp.SetActive(false);
        }
    }












    #region SaveLoadKullanıcıAdı
    /// <summary>
    /// Each save method serializes a new SaveKull that carries only its own group of fields, and
    /// File.Create truncates the old file. That is why every group has its own file and every load
    /// reads back only its own fields.
    /// </summary>
    public void SaveKullanıcıAdı()
    {
        BinaryFormatter bf = new BinaryFormatter();
        // Username and password are written together as SaveKull fields, and LoadKullanıcıAdı
        // reads them back for automatic login.
        FileStream file = File.Create(Application.persistentDataPath + "/ikelsaveKullanici1.gd");
        var data = new SaveKull();
        data.kullaniciAdi = userNameKayıt;
        data.sifre = userNameSifre;
        bf.Serialize(file, data);
        file.Close();
    }

    public void SaveOtm() {
        BinaryFormatter bf = new BinaryFormatter();
        FileStream file = File.Create(Application.persistentDataPath + "/ikelsaveKullaniciOtm.gd");
        var data = new SaveKull();
        data.otmGirs = otmGir;
        bf.Serialize(file, data);
        file.Close();
    }

    public void SaveReklam() {
        BinaryFormatter bf = new BinaryFormatter();
        FileStream file = File.Create(Application.persistentDataPath + "/ikelsaveKullaniciRek2.gd");
        var data = new SaveKull();
        data.bidahaGöstermes = this.bidahaGösterme;
        bf.Serialize(file, data);
        file.Close();
    }

    /// <summary>
    /// The reward group includes the ad-paid star counters, so OyuncuyuOdullendir and günVidAlındı
    /// both call this after changing them.
    /// </summary>
    public void SaveSonÖdül() {
        BinaryFormatter bf = new BinaryFormatter();
        FileStream file = File.Create(Application.persistentDataPath + "/ikelsaveKullaniciÖdül1.gd");
        var data = new SaveKull();
        data.sonGünlükÖdülx3s = sonGünlükÖdülx3;
        data.sonGünlükÖdül2ncis = sonGünlükÖdül2nci;
        data.sonGünlükÖdül5SnS = sonGünlükÖdül5Sn;
        data.beşKats = beşKatPuan;
        data.sekizKats = sekizKatPuan;
        data.ikiKats = ikiKatPuan;
        data.sonGünBirS = sonGünBir;
        data.günBirs = günBir;
        data.artiBeşS = artiBeş;
        data.star1s = star1;
        data.star2s = star2;
        data.anlamGösterS = anlamGöster;
        data.artiüçS = artiüç;
        bf.Serialize(file, data);
        file.Close();
    }

    /// <summary>
    /// A missing file leaves userNameKayıt and userNameSifre as they were, so the name checks
    /// compare against those existing values.
    /// </summary>
    public void LoadKullanıcıAdı()
    {
        if (File.Exists(Application.persistentDataPath + "/ikelsaveKullanici1.gd"))
        {
            BinaryFormatter bf = new BinaryFormatter();
            FileStream file = File.Open(Application.persistentDataPath + "/ikelsaveKullanici1.gd", FileMode.Open);
            SaveKull data = (SaveKull)bf.Deserialize(file);
            file.Close();
            userNameKayıt = data.kullaniciAdi;
            userNameSifre = data.sifre;
        }

    }

    public void LoadReklam() {
        if (File.Exists(Application.persistentDataPath + "/ikelsaveKullaniciRek2.gd")) {
            BinaryFormatter bf = new BinaryFormatter();
            FileStream file = File.Open(Application.persistentDataPath + "/ikelsaveKullaniciRek2.gd", FileMode.Open);
            SaveKull data = (SaveKull)bf.Deserialize(file);
            file.Close();
            bidahaGösterme = data.bidahaGöstermes;
        }
    }

    public void LoadOtm() {
        if (File.Exists(Application.persistentDataPath + "/ikelsaveKullaniciOtm.gd"))
        {
            BinaryFormatter bf = new BinaryFormatter();
            FileStream file = File.Open(Application.persistentDataPath + "/ikelsaveKullaniciOtm.gd", FileMode.Open);
            SaveKull data = (SaveKull)bf.Deserialize(file);
            file.Close();
            otmGir = data.otmGirs;
        }
    }

    /// <summary>
    /// Stores only puanT, the running total; puan is the per-session score that Yenioyun2 resets.
    /// </summary>
    public void SavePuan()
    {
        BinaryFormatter bf = new BinaryFormatter();
        FileStream file = File.Create(Application.persistentDataPath + "/ikelavedGamesp1.gd");
        var data = new SaveKull();
        data.puanTs = puanT;
        bf.Serialize(file, data);
        file.Close();
    }

    public void Saveilko()
    {
        BinaryFormatter bf = new BinaryFormatter();
        FileStream file = File.Create(Application.persistentDataPath + "/ikelsaveKullaniciilko1.gd");
        var data = new SaveKull();
        data.ilkos = ilkoyun;
        bf.Serialize(file, data);
        file.Close();
    }

    public void SaveSonBaşarı() {
        BinaryFormatter bf = new BinaryFormatter();
        FileStream file = File.Create(Application.persistentDataPath + "/ikelsaveKullanicisonbasari1.gd");
        var data = new SaveKull();
        data.sonAds = sonAd;
        data.sonBaşarıs = sonBaşarı;
        bf.Serialize(file, data);
        file.Close();
    }
    public void LoadSonBaşarı() {
        if (File.Exists(Application.persistentDataPath + "/ikelsaveKullanicisonbasari1.gd"))
        {
            BinaryFormatter bf = new BinaryFormatter();
            FileStream file = File.Open(Application.persistentDataPath + "/ikelsaveKullanicisonbasari1.gd", FileMode.Open);
            SaveKull data = (SaveKull)bf.Deserialize(file);
            file.Close();
            sonAd = data.sonAds;
            sonBaşarı = data.sonBaşarıs;
        }
    }


    /// <summary>
    /// Writes the level results of SeviyeKontrol together with every achievement flag, so one call
    /// records the whole achievement state.
    /// </summary>
    public void SaveBaşarı() {
        BinaryFormatter bf = new BinaryFormatter();
        FileStream file = File.Create(Application.persistentDataPath + "/ikelsaveKullanicibasari1.gd");
        var data = new SaveKull();
        data.BaşarıPuanıS = BaşarıPuanı;
        data.seviyeTexts = seviyeText;
        data.SeviyeKatsayısıs = SeviyeKatsayısı;
        data.SeviyeKatsayısı2s = SeviyeKatsayısı2;
        data.bitenBölümBaşarıS = bitenBölümBaşarı;
        data.bitenPuanBaşarıS = bitenPuanBaşarı;
        data.bitenGünBaşarıS = bitenGünBaşarı;
        data.SeviyeS = Seviye;
        data.dörtKolayS = dörtKolay;
        data.dörtZorS = dörtZor;
        data.beşKolayS = beşKolay;
        data.beşZorS = beşZor;
        data.altıKolayS = altıKolay;
        data.altıZorS = altıZor;
        data.yediKolayS = yediKolay;
        data.yediZorS = yediZor;
        data.sekizKolayS = sekizKolay;
        data.sekizZorS = sekizZor;
        data.dokuzKolayS = dokuzKolay;
        data.dokuzZorS = dokuzZor;
        data.onKolayS = onKolay;
        data.onZorS = onZor;
        data.onbirKolayS = onbirKolay;
        data.onbirZorS = onbirZor;
        data.puanOnbinS = puanOnbin;
        data.puan20binS = puan20bin;
        data.puan30binS = puan30bin;
        data.puan50binS = puan50bin;
        data.puan80binS = puan80bin;
        data.puan100binS = puan100bin;
        data.puan120binS = puan120bin;
        data.puan150binS = puan150bin;
        data.puan200binS = puan200bin;
        data.puan300binS = puan300bin;
        data.puan500binS = puan500bin;
        data.puan250binS = puan250bin;
        data.zor1s = zor1;
        data.zor2s = zor2;
        data.zor3s = zor3;
        data.zor4s = zor4;
        data.gün1s = gün1;
        data.gün3s = gün3;
        data.gün5s = gün5;
        data.gün10s = gün10;
        bf.Serialize(file, data);
        file.Close();
    }

    /// <summary>
    /// Restores the achievement group if the file exists; otherwise every flag stays false and the
    /// points stay zero.
    /// </summary>
    public void LoadBaşarı() {
        if (File.Exists(Application.persistentDataPath + "/ikelsaveKullanicibasari1.gd")) {
            BinaryFormatter bf = new BinaryFormatter();
            FileStream file = File.Open(Application.persistentDataPath + "/ikelsaveKullanicibasari1.gd", FileMode.Open);
            SaveKull data = (SaveKull)bf.Deserialize(file);
            file.Close();
            BaşarıPuanı = data.BaşarıPuanıS;
            seviyeText = data.seviyeTexts;
            SeviyeKatsayısı = data.SeviyeKatsayısıs;
            SeviyeKatsayısı2 = data.SeviyeKatsayısı2s;
            bitenBölümBaşarı = data.bitenBölümBaşarıS;
            bitenPuanBaşarı = data.bitenPuanBaşarıS;
            bitenGünBaşarı = data.bitenGünBaşarıS;
            Seviye = data.SeviyeS;
            dörtKolay = data.dörtKolayS;
            dörtZor = data.dörtZorS;
            beşKolay = data.beşKolayS;
            beşZor = data.beşZorS;
            altıKolay = data.altıKolayS;
            altıZor = data.altıZorS;
            yediKolay = data.yediKolayS;
            yediZor = data.yediZorS;
            sekizKolay = data.sekizKolayS;
            sekizZor = data.sekizZorS;
            dokuzKolay = data.dokuzKolayS;
            dokuzZor = data.dokuzZorS;
            onKolay = data.onKolayS;
            onZor = data.onZorS;
            onbirKolay = data.onbirKolayS;
            onbirZor = data.onbirZorS;
            puanOnbin = data.puanOnbinS;
            puan20bin = data.puan20binS;
            puan30bin = data.puan30binS;
            puan50bin = data.puan50binS;
            puan80bin = data.puan80binS;
            puan100bin = data.puan100binS;
            puan120bin = data.puan120binS;
            puan150bin = data.puan150binS;
            puan200bin = data.puan200binS;
            puan300bin = data.puan300binS;
            puan500bin = data.puan500binS;
            puan250bin = data.puan250binS;
            zor1 = data.zor1s;
            zor2 = data.zor2s;
            zor3 = data.zor3s;
            zor4 = data.zor4s;
            gün1 = data.gün1s;
            gün3 = data.gün3s;
            gün5 = data.gün5s;
            gün10 = data.gün10s;
        }
    }

    /// <summary>
    /// Runs first in Start, because GirişButton branches on ilkoyun.
    /// </summary>
    public void Loadilkoı()
    {
        if (File.Exists(Application.persistentDataPath + "/ikelsaveKullaniciilko1.gd"))
        {
            BinaryFormatter bf = new BinaryFormatter();
            FileStream file = File.Open(Application.persistentDataPath + "/ikelsaveKullaniciilko1.gd", FileMode.Open);
            SaveKull data = (SaveKull)bf.Deserialize(file);
            file.Close();
            ilkoyun = data.ilkos;
        }
    }

    public void LoadPuan()
    {
        if (File.Exists(Application.persistentDataPath + "/ikelavedGamesp1.gd"))
        {
            BinaryFormatter bf = new BinaryFormatter();
            FileStream file = File.Open(Application.persistentDataPath + "/ikelavedGamesp1.gd", FileMode.Open);
            SaveKull data = (SaveKull)bf.Deserialize(file);
            file.Close();
            puanT = data.puanTs;
        }
    }

    /// <summary>
    /// Restores daily reward values, star counters and multiplier counts. It must run before
    /// tebrikGiriş is used, since tebrikGiriş reads the multiplier counts.
    /// </summary>
    public void LoadSonÖdül()
    {
        if (File.Exists(Application.persistentDataPath + "/ikelsaveKullaniciÖdül1.gd"))
        {
            BinaryFormatter bf = new BinaryFormatter();
            FileStream file = File.Open(Application.persistentDataPath + "/ikelsaveKullaniciÖdül1.gd", FileMode.Open);
            SaveKull data = (SaveKull)bf.Deserialize(file);
            file.Close();
            sonGünlükÖdülx3 = data.sonGünlükÖdülx3s;
            sonGünlükÖdül2nci = data.sonGünlükÖdül2ncis;
            sonGünlükÖdül5Sn = data.sonGünlükÖdül5SnS;
            sonGünBir = data.sonGünBirS;
            günBir = data.günBirs;
            artiBeş = data.artiBeşS;
            star1 = data.star1s;
            star2 = data.star2s;
            beşKat = data.beşkatss;
            sekizKat = data.sekizkatss;
            ikiKat = data.ikikatss;
            beşKatPuan = data.beşKats;
            sekizKatPuan = data.sekizKats;
            ikiKatPuan = data.ikiKats;
            artiüç = data.artiüçS;
            anlamGöster = data.anlamGösterS;
        }
    }


    #endregion
}
