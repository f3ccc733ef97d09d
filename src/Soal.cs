/*
 * Runs a timed quiz whose questions come from a JSON array in a Resources text asset named after
 * levelNo, with pindex counting the correct answers still needed. Json picks a question through
 * rassal, which starts an Invoke chain (YarısmaBasla, soruGelsin, şıklarGelsin, zamanSlid,
 * timerBegin) that builds the panel, animates it, enables clicks and starts Timer. Meanwhile Json
 * waits for the new panel and fills in the question and options. Jawaban handles a click and Timer
 * a timeout; with no ikinciŞans left, either one leads to oyunBitti and YeniOyun. Scores and
 * achievement flags live on the RegisterPlayer that Start finds by the GameController tag.
 */
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using GoogleMobileAds.Api;
using GameSparks.Api;
using GameSparks.Api.Responses;
using GameSparks.Api.Requests;

public class Soal : MonoBehaviour
{
    public string filePath;        
    /// <summary>
    /// Raw JSON text of the current level, loaded by SoalBegin and parsed again by Json for each
    /// question.
    /// </summary>
    public string jsonString;               
    /// <summary>
    /// Index into the JSON array of the question on screen, copied from rnd in YarısmaBasla.
    /// </summary>
    public int numberSoal;           
    public GameObject jawabanPrefab;    
    /// <summary>
    /// While true, YarısmaBasla builds a new question panel. şıklarGelsin clears it once the
    /// options become clickable, and an answer or a timeout sets it again.
    /// </summary>
    public bool nextSoal;           

    /// <summary>
    /// Gate for Jawaban, true only from şıklarGelsin until the first answer or timeout, so later
    /// clicks score nothing.
    /// </summary>
    public bool clickJawaban;
    /// <summary>
    /// Base points for a correct answer, set to 1000 by YeniOyun and scaled in Jawaban.
    /// </summary>
    public int score;
    public int soruPuan;
    public int bonusKatsayısı;
    public int rnd;            
    public GameObject soruPanel;
    public GameObject parentSoru;	
    /// <summary>
    /// Remaining time in whole seconds, rounded from timeLimit on each Timer frame; Timer reads it
    /// after its loop to decide on a timeout.
    /// </summary>
    public int zamansayaç;
    public float timeLimit;
    public GameObject zamanSlider;
    public GameObject yarışmaPanel;               
	public GameObject tebrikPanel; 
   public GameObject tebrik1Panel;
    public GameObject tebrik2Panel;
    public GameObject tebrik3Panel;
    public GameObject tebrik4Panel;
    public GameObject tebrik5Panel;
    public GameObject tebrik6Panel;
    /// <summary>
    /// Current level, starting at 1; level 6 is the final and has no fixed question count.
    /// </summary>
    public int levelNo;
    /// <summary>
    /// Set by Jawaban so that Timer exits on its next frame; Json clears it for the new question.
    /// </summary>
    public bool zamanıdurdur;
    /// <summary>
    /// Correct answers still needed in this level. SoalBegin sets it to levelNo, so level 3 needs
    /// 3, and Json ends the level when it reaches 0.
    /// </summary>
    public int pindex;
    public string jsonName;
    public int sliderTime;
    ZamanSayaç gameController2;
    public GameObject doğruCevapPanel;
    RegisterPlayer gameController;
    public GameObject zamanDolduPanel;
    public GameObject yanlışCevapPanel;
    public Text dogruCevapText;
    public Text zamanKalanPuan;
    public Text yanlışKalanPuan;
    /// <summary>
    /// Exclusive upper bound for the random question index. YeniOyun sets it to 11, which gives
    /// indices 0 to 10, so the level's array then needs at least 11 entries.
    /// </summary>
    public int rndBölüm;
    /// <summary>
    /// Index of the previous question, which rassal refuses to draw again.
    /// </summary>
    public int eskiRnd;
    /// <summary>
    /// Count of correct answers in level 6, used by bölümBaşarıCheck; YeniOyun does not reset it.
    /// </summary>
    public int finalRekor;
    public GameObject başarıTebrik;
    public Text başarıText;
    public GameObject ikinciŞansPanel;
    public Text ikinciŞansText;
    public GameObject oyunBittiPanel;
    public GameObject ikinciŞansPanel1;
    public Text ikinciŞansText1;
    public GameObject artiBeş;
    public GameObject artiBeş2;

    // Start is called before the first frame update
    void Start()
    {
        // Start throws here if no object carries the GameController tag, and every later use of
        // gameController depends on this lookup.
        GameObject gameControllerObject = GameObject.FindGameObjectWithTag("GameController");
        gameController = gameControllerObject.GetComponent<RegisterPlayer>();
    }
  

    public void SoalBegin()
    {
        // The level's questions must be a TextAsset in a Resources folder named by the level
        // number, so levelNo 3 loads "3".
        jsonName = levelNo.ToString();



        if (levelNo != 6)
        {
            pindex = levelNo;

        }

        else
        {
            // -1 never reaches 0 through the decrements in Jawaban, so the final keeps asking
            // until a miss or a timeout ends the game.
            pindex = -1;
        }


        nextSoal = true;
        TextAsset file = Resources.Load(jsonName) as TextAsset;
        jsonString = file.ToString();
        StartCoroutine("Json");
    }

    /// <summary>
    /// Continues in the current level with the jsonString already loaded; when pindex is 0, Json
    /// advances the level instead.
    /// </summary>
    public void sadeceJson()
    {
        nextSoal = true;
        StartCoroutine("Json");
    }

    /// <summary>
    /// Ends the round once pindex is 0 by showing the next level's panel; otherwise puts up the next
    /// question from jsonString with one option per choice, named as Jawaban looks them up.
    /// </summary>
    IEnumerator Json()
    {
        if (pindex == 0)
        {
            levelNo = levelNo + 1;
            // With levelNo now one higher, only the panel at index levelNo-1 is shown: finishing
            // level 2 gives levelNo 3 and shows tebrik3Panel alone.
            GameObject[] tebrikPaneller = { tebrik1Panel, tebrik2Panel, tebrik3Panel, tebrik4Panel, tebrik5Panel, tebrik6Panel };
            for (int i = 0; i < tebrikPaneller.Length; i++)
            {
                tebrikPaneller[i].SetActive(i == levelNo - 1);
            }
            yield break;
        }

        // Each question gets the full 10 s that YeniOyun sets.
        zamanıdurdur = false;
        timeLimit = 10f;
        zamansayaç = 10;
        // Kept so that the wait below can tell the new panel from the one still on screen.
        GameObject eskiSoru = GameObject.FindGameObjectWithTag("GirişClone");
        rassal();
        // YarısmaBasla puts up the new panel after its delay; the old one goes at the end of that frame.
        GameObject currentSoru = eskiSoru;
        while (currentSoru == eskiSoru)
        {
            yield return null;
            currentSoru = GameObject.FindGameObjectWithTag("GirişClone");
        }

        // Each entry needs "soru", shown as the question text, "secenekler", the option array, and
        // "dogru", a zero-based index into secenekler.
        JToken soal = JArray.Parse(jsonString)[numberSoal];
        currentSoru.GetComponentInChildren<Text>().text = soal["soru"].ToString();
        JArray secenekler = (JArray)soal["secenekler"];
        int salah = 0;
        for (int i = 0; i < secenekler.Count; i++)
        {
            // "0" is the right option; the wrong ones are numbered from 1 in their order.
            string x = i == (int)soal["dogru"] ? "0" : (++salah).ToString();
            GameObject jawaban = Instantiate(jawabanPrefab);
            // Passing false keeps the prefab's local layout under the panel rather than its world
            // position.
            jawaban.transform.SetParent(currentSoru.transform, false);
            // The tag is how şıkYoket and YarısmaBasla find every option to remove it.
            jawaban.tag = "Jawaban";
            // With dogru 2 and four options, the names are JawabanSalah1, JawabanSalah2,
            // JawabanBenar and JawabanSalah3, and Jawaban later finds them by these names.
            jawaban.name = x == "0" ? "JawabanBenar" : "JawabanSalah" + x;
            jawaban.GetComponentInChildren<Text>().text = secenekler[i].ToString();
            // x is declared inside the loop body, so each listener captures its own value.
            jawaban.GetComponentInChildren<Button>().onClick.AddListener(() => Jawaban(x));
        }
    }

    public void rassal()
    {

        // Random.Range with ints excludes the upper bound. The draw repeats until it differs from
        // eskiRnd, so the same question never comes twice in a row.
        rnd = Random.Range(0, rndBölüm);

        if (rnd == eskiRnd)
        {
            rassal();
        }
        else
        {
            // From here, YarısmaBasla runs after 0.1 s, soruGelsin 0.8 s later, şıklarGelsin after
            // 1 s more, zamanSlid 0.1 s after that and timerBegin after a further 1 s, so Timer
            // starts about 3 s after this call.
            Invoke("YarısmaBasla", 0.1f);
        }

    }
    public void YarısmaBasla()
    {
        // Recorded before the nextSoal check, so the drawn index counts as the previous one even
        // when no panel is built.
        eskiRnd = rnd;

        if (nextSoal)
        {
            GameObject[] jawabans = GameObject.FindGameObjectsWithTag("Jawaban");
            if (jawabans != null)
            {
                for (int i = 0; i < jawabans.Length; i++)
                {
                    DestroyImmediate(jawabans[i]);
                }
            }
            GameObject currentSoru = GameObject.FindGameObjectWithTag("GirişClone");


            if (currentSoru != null)
            {
                Destroy(currentSoru);
            }

            
            numberSoal = rnd;
            GameObject _tempSoal = Instantiate(soruPanel);
            Transform _trSoru = parentSoru.GetComponent<Transform>();
            _tempSoal.transform.SetParent(_trSoru,false);
            Invoke("soruGelsin", 0.8f);

        }




    }
    /// <summary>
    /// Destroying the panel also removes any options parented to it.
    /// </summary>
    public void soruDest()
    {
        GameObject currentSoru = GameObject.FindGameObjectWithTag("GirişClone");


        if (currentSoru != null)
        {
            Destroy(currentSoru);
        }
    }
	
	public void soruGelsin() {
		parentSoru.GetComponent<Animation>().Play("SoruGiriş");
        Invoke("şıklarGelsin", 1f);
    }

    public void şıklarGelsin()
    {
        nextSoal = false;
        // Only from here do option clicks count; the options Json created earlier were already on
        // screen but ignored.
        clickJawaban = true;
        Invoke("zamanSlid", 0.1f);

    }

    public void zamanSlid()
    {
        // Activated before sliderAl because GameObject.Find skips inactive objects.
        zamanSlider.SetActive(true);
        sliderAl();
        Invoke("timerBegin", 1f);

    }

    public void timerBegin()
    {
        
        // The extra-time button appears only while gameController.artiBeş has uses left.
        if (gameController.artiBeş > 0)
        {
            artiBeş.SetActive(true);
        }
        StartCoroutine(Timer());
        
    }
    public void artıBeş()
    {
        // Timer reads timeLimit every frame, so the 5 s apply to the running countdown: 3.2 s left
        // becomes 8.2 s.
        timeLimit = timeLimit + 5f;
        // One use is spent and saved at once through SaveSonÖdül.
        gameController.artiBeş = gameController.artiBeş - 1;
        gameController.SaveSonÖdül();
        artiBeş.SetActive(false);
        artiBeş2.GetComponent<Animation>().Play("artiBeş1");
        Invoke("artıBeşKapat", 2f);

    }
    public void artıBeşKapat()
    {
        
        artiBeş2.GetComponent<Animation>().Play("artiBeş2");

    }
    public void Jawaban(string x)
    {
        // Clicks outside the window from şıklarGelsin to the first answer or timeout skip scoring,
        // but the resets at the end still run.
        if (clickJawaban) {
            parentSoru.GetComponent<Animation>().Play("HSol");
            

           

            if (x == "0")
            {
                // Decremented before bölümBaşarıCheck, which looks for pindex 0 to award a
                // finished level.
                pindex = pindex - 1;
                // Multiplying before the integer division keeps precision: score 1000 with factors
                // 3 and 2 gives 3000 / 2 = 1500. SeviyeKatsayısı2 must not be 0.
                soruPuan = score * gameController.SeviyeKatsayısı / gameController.SeviyeKatsayısı2;
                gameController.puan = gameController.puan + soruPuan;
                if (levelNo == 6)
                {
                    // Counted before bölümBaşarıCheck so that the final thresholds see this
                    // answer.
                    finalRekor = finalRekor + 1;
                    gameController.reklamSayaç = gameController.reklamSayaç + 3;
                    gameController.Reklam();
                }
                doğruCevapPanel.SetActive(true);
                bölümBaşarıCheck();
                GameObject.Find("JawabanBenar").GetComponentInChildren<Button>().image.color = Color.green;
                Debug.Log("Jawaban Benar/ŞıkPrefab/Şık");

            }
            else
            {
                
                // The right option's text is read before şıkYoket destroys the options, because
                // GameObject.Find only finds live, active objects.
                dogruCevapText.text = GameObject.Find("JawabanBenar").GetComponentInChildren<Text>().text;
                yanlışKalanPuan.text = gameController.puan.ToString();
                yanlışCevapPanel.SetActive(true);
                // With ikinciŞans left, the ikinciŞans panel is shown and oyunBitti is not
                // scheduled; otherwise the game ends after 3 s.
                if (gameController.ikinciŞans > 0)
                {
                    ikinciŞansP();
                }
                
                else
                {
                    ikinciŞansPanel.SetActive(false);
                    Invoke("oyunBitti", 3);
                }
                GameObject.Find("JawabanSalah" + x).GetComponentInChildren<Button>().image.color = Color.red;
                GameObject.Find("JawabanBenar").GetComponentInChildren<Button>().image.color = Color.green;
                Debug.Log("Jawaban Salahh");
                şıkYoket();
            }

        }

        // These lines run on every call. zamanıdurdur stops Timer on its next frame, and nextSoal
        // lets the next YarısmaBasla build a panel.
        nextSoal = true;
        zamansayaç = 10;
        zamanıdurdur = true;
        zamanSlider.SetActive(false);
        clickJawaban = false;

    }


    IEnumerator Timer()
    {
        // Time.deltaTime makes the countdown follow game time, so it stalls while Time.timeScale
        // is 0.
        while (timeLimit > 0)
        {
            if (zamanıdurdur)
            {
                yield break;
            }
            timeLimit -= Time.deltaTime;
            zamansayaç = Mathf.RoundToInt(timeLimit);
            yield return null;

        }
        // Unless zamanıdurdur broke the loop, it ends with timeLimit at or below zero. Rounding
        // then gives zero or less, for example -0.02 rounds to 0, so this branch is the timeout.
        if (zamansayaç <= 0)
        {
            parentSoru.GetComponent<Animation>().Play("HSol");

           
            şıkYoket();
            clickJawaban = false;
            nextSoal = true;
            zamanSlider.SetActive(false);
            zamanKalanPuan.text = gameController.puan.ToString();
            zamanDolduPanel.SetActive(true);
            // This is the same choice as for a wrong answer, but it shows ikinciŞansPanel1 through
            // ikinciŞansP1.
            if (gameController.ikinciŞans > 0)
            {
                ikinciŞansP1();
            }
            
            else
            {
                ikinciŞansPanel.SetActive(false);
                Invoke("oyunBitti", 3);
            }

        }

    }

    public void oyunBitti()
    {
        yanlışCevapPanel.SetActive(false);
        zamanDolduPanel.SetActive(false);
        oyunBittiPanel.SetActive(true);
        // YeniOyun clamps gameController.puan but does not reset it, so puanBaşarıCheck half a
        // second later still sees the final score.
        YeniOyun();
        Invoke("puanBaşarıCheck", 0.5f);
    }
    public void sliderAl()
    {

        GameObject zamanSlider = GameObject.Find("ZamanSlider");
        gameController2 = zamanSlider.GetComponent<ZamanSayaç>();
    }
    public void YeniOyun()
    {
        // Scores are capped at 1,000,000 before they are posted or compared with the best score,
        // puanT.
        if (gameController.puan >= 1000000)
        {
            gameController.puan = 1000000;
        }
        puanGönder();
        // The best score is saved only when it is beaten; a tie skips SavePuan.
        if (gameController.puan > gameController.puanT)
        {
            gameController.puanT = gameController.puan;
            gameController.SavePuan();
        }
        
        
        
        zamansayaç = 10;
        timeLimit = 10f;
        zamanıdurdur = false;
        levelNo = 1;
        // pindex stays 0 until SoalBegin sets it from levelNo; a Json run before that would take
        // the level-end branch.
        pindex = 0;
        rndBölüm = 11;

      

        tebrik3Panel.SetActive(false);
        tebrik2Panel.SetActive(false);
        tebrik4Panel.SetActive(false);
        tebrik5Panel.SetActive(false);
        tebrik6Panel.SetActive(false);
        tebrik1Panel.SetActive(true);
        score = 1000;
    }
    public void şıkYoket()
    {
        GameObject[] jawabans = GameObject.FindGameObjectsWithTag("Jawaban");
        if (jawabans != null)
        {
            for (int i = 0; i < jawabans.Length; i++)
            {
                DestroyImmediate(jawabans[i]);
            }
        }
    }

    public void puanGönder()
    {
        // Sends the GameSparks event "c" with the score as attribute "p".
        new GameSparks.Api.Requests.LogEventRequest()
            .SetEventKey("c")
            .SetEventAttribute("p", gameController.puan)
            .Send((response) => {
                if (!response.HasErrors)
                {
                    Debug.Log("Score Posted Successfully...");

                }
                else
                {
                    // A failed send is repeated from its own callback, with no delay or limit,
                    // until one succeeds.
                    puanGönder();
                }
            });
    }

    public void ikinciŞansP()
    {
        ikinciŞansPanel.SetActive(true);
        ikinciŞansText.text =gameController.ikinciŞans.ToString();
        

    }

    public void ikinciŞansP1()
    {
        ikinciŞansPanel1.SetActive(true);
        ikinciŞansText1.text = gameController.ikinciŞans.ToString();


    }

    /// <summary>
    /// Each threshold is checked on its own, so one call can unlock several, and BaşarıPuanı grows
    /// by the threshold divided by 1000. A first score of 60,000 unlocks 10,000, 20,000 and 50,000,
    /// adds 80 points and 3 to bitenPuanBaşarı, and leaves başarıText on the last one, 50.000 PUAN.
    /// </summary>
    public void puanBaşarıCheck()
    {
        // Each threshold uses the flag named in its own condition, so 10,000 sets puan20bin and
        // 1,000,000 sets puanOnbin.
        if (gameController.puan>=10000&&gameController.puan20bin==false)
        {
            gameController.puan20bin = true;
            başarıText.text = "10.000   PUAN";
            başarıTebrik.SetActive(true);
            başarıTebrik.GetComponent<Animation>().Play("YAGiriş");
            gameController.currentBaşarı = "10.000 PUAN";
            gameController.başarıMesajKayıt();
            gameController.BaşarıPuanı = gameController.BaşarıPuanı + 10;
            gameController.bitenPuanBaşarı = gameController.bitenPuanBaşarı + 1;
            gameController.SeviyeKontrol();
            gameController.SaveBaşarı();
            
        }
        if (gameController.puan >= 20000 && gameController.puan30bin == false)
        {
            gameController.puan30bin = true;
            başarıText.text = "20.000   PUAN";
            başarıTebrik.SetActive(true);
            başarıTebrik.GetComponent<Animation>().Play("YAGiriş");
            gameController.currentBaşarı = "20.000 PUAN";
            gameController.başarıMesajKayıt();
            gameController.BaşarıPuanı = gameController.BaşarıPuanı + 20;
            gameController.bitenPuanBaşarı = gameController.bitenPuanBaşarı + 1;
            gameController.SeviyeKontrol();
            gameController.SaveBaşarı();

        }
        if (gameController.puan >= 50000 && gameController.puan50bin == false)
        {
            gameController.puan50bin = true;
            başarıText.text = "50.000   PUAN";
            başarıTebrik.SetActive(true);
            başarıTebrik.GetComponent<Animation>().Play("YAGiriş");
            gameController.currentBaşarı = "50.000 PUAN";
            gameController.başarıMesajKayıt();
            gameController.BaşarıPuanı = gameController.BaşarıPuanı + 50;
            gameController.bitenPuanBaşarı = gameController.bitenPuanBaşarı + 1;
            gameController.SeviyeKontrol();
            gameController.SaveBaşarı();

        }
        if (gameController.puan >= 100000 && gameController.puan80bin == false)
        {
            gameController.puan80bin = true;
            başarıText.text = "100.000   PUAN";
            başarıTebrik.SetActive(true);
            başarıTebrik.GetComponent<Animation>().Play("YAGiriş");
            gameController.currentBaşarı = "100.000 PUAN";
            gameController.başarıMesajKayıt();
            gameController.BaşarıPuanı = gameController.BaşarıPuanı + 100;
            gameController.bitenPuanBaşarı = gameController.bitenPuanBaşarı + 1;
            gameController.SeviyeKontrol();
            gameController.SaveBaşarı();

        }
        if (gameController.puan >= 200000 && gameController.puan100bin == false)
        {
            gameController.puan100bin = true;
            başarıText.text = "200.000   PUAN";
            başarıTebrik.SetActive(true);
            başarıTebrik.GetComponent<Animation>().Play("YAGiriş");
            gameController.currentBaşarı = "200.000 PUAN";
            gameController.başarıMesajKayıt();
            gameController.BaşarıPuanı = gameController.BaşarıPuanı + 200;
            gameController.bitenPuanBaşarı = gameController.bitenPuanBaşarı + 1;
            gameController.SeviyeKontrol();
            gameController.SaveBaşarı();

        }
        if (gameController.puan >= 300000 && gameController.puan120bin == false)
        {
            gameController.puan120bin = true;
            başarıText.text = "300.000   PUAN";
            başarıTebrik.SetActive(true);
            başarıTebrik.GetComponent<Animation>().Play("YAGiriş");
            gameController.currentBaşarı = "300.000 PUAN";
            gameController.başarıMesajKayıt();
            gameController.BaşarıPuanı = gameController.BaşarıPuanı + 300;
            gameController.bitenPuanBaşarı = gameController.bitenPuanBaşarı + 1;
            gameController.SeviyeKontrol();
            gameController.SaveBaşarı();

        }
        if (gameController.puan >= 500000 && gameController.puan150bin == false)
        {
            gameController.puan150bin = true;
            başarıText.text = "500.000   PUAN";
            başarıTebrik.SetActive(true);
            başarıTebrik.GetComponent<Animation>().Play("YAGiriş");
            gameController.currentBaşarı = "500.000 PUAN";
            gameController.başarıMesajKayıt();
            gameController.BaşarıPuanı = gameController.BaşarıPuanı + 500;
            gameController.bitenPuanBaşarı = gameController.bitenPuanBaşarı + 1;
            gameController.SeviyeKontrol();
            gameController.SaveBaşarı();

        }
        if (gameController.puan >= 1000000 && gameController.puanOnbin == false)
        {
            gameController.puanOnbin = true;
            başarıText.text = "1.000.000   PUAN";
            başarıTebrik.SetActive(true);
            başarıTebrik.GetComponent<Animation>().Play("YAGiriş");
            gameController.currentBaşarı = "1.000.000 PUAN";
            gameController.başarıMesajKayıt();
            gameController.BaşarıPuanı = gameController.BaşarıPuanı + 1000;
            gameController.bitenPuanBaşarı = gameController.bitenPuanBaşarı + 1;
            gameController.SeviyeKontrol();
            gameController.SaveBaşarı();


        }
    }

    /// <summary>
    /// Runs after pindex is decremented, so a level counts as finished on the answer that brings
    /// pindex to 0. Levels 1 to 5 each award 10 times the level number, once per flag.
    /// </summary>
    public void bölümBaşarıCheck()
    {
        if (levelNo==1 && pindex==0 &&gameController.dörtKolay==false)
        {
            gameController.dörtKolay = true;
            başarıText.text = "1. TUR";
            başarıTebrik.SetActive(true);
            başarıTebrik.GetComponent<Animation>().Play("YAGiriş");
            gameController.currentBaşarı = başarıText.text;
            gameController.başarıMesajKayıt();
            gameController.BaşarıPuanı = gameController.BaşarıPuanı + 10;
            gameController.bitenBölümBaşarı = gameController.bitenBölümBaşarı + 1;
            gameController.SeviyeKontrol();
            gameController.SaveBaşarı();
        }
        if (levelNo==2 && pindex == 0 && gameController.dörtZor == false)
        {
            gameController.dörtZor = true;
            başarıText.text = "2. TUR";
            başarıTebrik.SetActive(true);
            başarıTebrik.GetComponent<Animation>().Play("YAGiriş");
            gameController.currentBaşarı = başarıText.text;
            gameController.başarıMesajKayıt();
            gameController.BaşarıPuanı = gameController.BaşarıPuanı + 20;
            gameController.bitenBölümBaşarı = gameController.bitenBölümBaşarı + 1;
            gameController.SeviyeKontrol();
            gameController.SaveBaşarı();
        }
        if (levelNo == 3 && pindex == 0 && gameController.beşKolay== false)
        {
            gameController.beşKolay = true;
            başarıText.text = "3. TUR";
            başarıTebrik.SetActive(true);
            başarıTebrik.GetComponent<Animation>().Play("YAGiriş");
            gameController.currentBaşarı = başarıText.text;
            gameController.başarıMesajKayıt();
            gameController.BaşarıPuanı = gameController.BaşarıPuanı + 30;
            gameController.bitenBölümBaşarı = gameController.bitenBölümBaşarı + 1;
            gameController.SeviyeKontrol();
            gameController.SaveBaşarı();
        }
        if (levelNo == 4 && pindex == 0 && gameController.beşZor == false)
        {
            gameController.beşZor = true;
            başarıText.text = "4. TUR";
            başarıTebrik.SetActive(true);
            başarıTebrik.GetComponent<Animation>().Play("YAGiriş");
            gameController.currentBaşarı = başarıText.text;
            gameController.başarıMesajKayıt();
            gameController.BaşarıPuanı = gameController.BaşarıPuanı + 40;
            gameController.bitenBölümBaşarı = gameController.bitenBölümBaşarı + 1;
            gameController.SeviyeKontrol();
            gameController.SaveBaşarı();
        }
        if (levelNo == 5 && pindex == 0 && gameController.altıKolay == false)
        {
            gameController.altıKolay = true;
            başarıText.text = "5. TUR";
            başarıTebrik.SetActive(true);
            başarıTebrik.GetComponent<Animation>().Play("YAGiriş");
            gameController.currentBaşarı = başarıText.text;
            gameController.başarıMesajKayıt();
            gameController.BaşarıPuanı = gameController.BaşarıPuanı + 50;
            gameController.bitenBölümBaşarı = gameController.bitenBölümBaşarı + 1;
            gameController.SeviyeKontrol();
            gameController.SaveBaşarı();

        }
        // Level 6 is an else-if chain, so one answer unlocks at most one final achievement.
        // FİNAL-1 comes while altıZor is false, then FİNAL-5 once finalRekor passes 4, then
        // FİNAL-10 once it passes 9.
        if (levelNo == 6)
        {
            if (gameController.altıZor == false)
            {
                gameController.altıZor = true;
                başarıText.text = "FİNAL-1";
                başarıTebrik.SetActive(true);
                başarıTebrik.GetComponent<Animation>().Play("YAGiriş");
                gameController.currentBaşarı = başarıText.text;
                gameController.başarıMesajKayıt();
                gameController.BaşarıPuanı = gameController.BaşarıPuanı + 100;
                gameController.bitenBölümBaşarı = gameController.bitenBölümBaşarı + 1;
                gameController.SeviyeKontrol();
                gameController.SaveBaşarı();
            }
            else if(gameController.yediKolay==false)
            {
                if (finalRekor>4)
                {
                    gameController.yediKolay = true;
                    başarıText.text = "FİNAL-5";
                    başarıTebrik.SetActive(true);
                    başarıTebrik.GetComponent<Animation>().Play("YAGiriş");
                    gameController.currentBaşarı = başarıText.text;
                    gameController.başarıMesajKayıt();
                    gameController.BaşarıPuanı = gameController.BaşarıPuanı + 200;
                    gameController.bitenBölümBaşarı = gameController.bitenBölümBaşarı + 1;
                    gameController.SeviyeKontrol();
                    gameController.SaveBaşarı();
                }
                else
                {
                    return;
                }
            }
            else if(gameController.yediZor==false)
            {
                if (finalRekor>9)
                {
                    gameController.yediZor = true;
                    başarıText.text = "FİNAL-10";
                    başarıTebrik.SetActive(true);
                    başarıTebrik.GetComponent<Animation>().Play("YAGiriş");
                    gameController.currentBaşarı = başarıText.text;
                    gameController.başarıMesajKayıt();
                    gameController.BaşarıPuanı = gameController.BaşarıPuanı + 500;
                    gameController.bitenBölümBaşarı = gameController.bitenBölümBaşarı + 1;
                    gameController.SeviyeKontrol();
                    gameController.SaveBaşarı();
                }
            }
        }
    }
  

}
