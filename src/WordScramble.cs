/*
 * Runs one scrambled-word round at a time. Start picks a random entry of words, ShowScramble
 * spawns one CharObject per shuffled letter under container, and Update eases the tiles into a
 * centred row each frame. Picking two tiles swaps them; Swap counts a move on the shared
 * RegisterPlayer and starts CoCheckWord, which compares the row with the answer after a short
 * delay. The TimeLimit coroutine counts each word down and runs the same check at zero, which
 * takes the timeout branch. Score, moves and achievement flags live on the RegisterPlayer found in
 * Start, so Start must run before other methods touch gameController.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using GameSparks.Api;
using GameSparks.Api.Requests;
using GameSparks.Api.Responses;

/// <summary>
/// One puzzle entry set in the editor: the answer, an optional fixed scrambled form, a category
/// label and a base number of seconds that TimeLimit adjusts.
/// </summary>
[System.Serializable]
public class Word
{
    public string word; // tell us our word
    [Header("leave empty if you want randomized")]
    public string desiredRandom; // if we want any other than the word itself
    public string kategori;

    [Space(10)]
    public float timeLimit;

    /// <summary>
    /// Returns desiredRandom unchanged when set. Otherwise it keeps reshuffling until the result
    /// differs from the word; a word whose letters are all the same comes back as it is.
    /// </summary>
    public string GetString()
    { // will return either scrambled one or will return the desired random word if not empty which will be typed in editor
        if (!string.IsNullOrEmpty(desiredRandom))
        {
            return desiredRandom;
        }
        string newString = word;
        while (newString == word && word.Distinct().Count() > 1)
        { // while it not get shuffled we will try to get new random word
            newString = string.Empty; // we want to scramble so yeah
            List<char> tempChars = new List<char>(word.ToCharArray());
            while (tempChars.Count > 0)
            {
                // The int overload excludes its upper bound, so index is always a valid position.
                // Removing each picked char draws without replacement, which uses every letter
                // exactly once.
                int index = Random.Range(0, tempChars.Count);
                newString += tempChars[index];
                tempChars.RemoveAt(index);
            }
        }
        return newString;
    }
}
/// <summary>
/// Holds the Text that TimeLimit rewrites with the rounded seconds left.
/// </summary>
[System.Serializable]
public class Result
{
    [Header("REF UI")]
    public Text textTime;  // tell us time word was left to able to solve
}

public class WordScramble : MonoBehaviour
{

    RegisterPlayer gameController;

    /// <summary>
    /// Points per whole remaining second in the win formula of CoCheckWord.
    /// </summary>
    public int newScoreValue;
    int newScoreValue2;
    /// <summary>
    /// Flat points per solved word, added before the SeviyeKatsayısı ratio is applied.
    /// </summary>
    public int sabitBölümPuanı;
    public Text Puan;
    public Text SonPuan;

    public Word[] words;
    /// <summary>
    /// Words solved in this scene. Values 1 to 9 light image1 to image9, 10 ends the level, and
    /// anything above 10 counts toward zorKelimeSayısı.
    /// </summary>
    public int pindex;
    public float lerpSpeed = 5f;
    /// <summary>
    /// Move cap for the ikinciTur mode; Swap ends play once hamlesayısı reaches it.
    /// </summary>
    public int hamleindex;
    public GameObject başarıPanel;
    public GameObject sürePanel;
    public GameObject image1, image2, image3, image4, image5, image6, image7, image8, image9, image10;
    /// <summary>
    /// Index of the word just played, which kesik and kesik3 avoid picking again.
    /// </summary>
    public int eskiKelime;
    public AudioSource audioClipBaşarı, audioClipFail, audioClipDeğiş, audioClipGiriş;
    /// <summary>
    /// Words solved past the tenth. It shortens later limits in TimeLimit (by at most 7 s) and
    /// drives başarıKontrol2.
    /// </summary>
    public int zorKelimeSayısı;

    List<CharObject> charObjects = new List<CharObject>();

    [Space(10)]
    public Result result;

    [Header("UI REFERENCE")]
    public CharObject prefab;
    public Transform container;
    public float space;
    public float volume = 1f;
    public float pitch = 1f;
    public Text kategorii;
    public GameObject cont;
    public GameObject pop;
    public Transform sgdf;
    public Text hamle;
    public GameObject hamleMain;
    public GameObject ikinciPanel;
    

    /// <summary>
    /// First tile of a pending pair; null while no tile is waiting for a partner.
    /// </summary>
    CharObject firstSelected;
    public int currentWord;
    public int bölümNo;
    public string NextScene;
    public Text cevap;
    public GameObject time;
    public GameObject jokerTime;
    /// <summary>
    /// Rounded seconds left, written each frame by TimeLimit and read by ZamanSayaç's slider.
    /// </summary>
    public int zamansayaç;
    /// <summary>
    /// Value zamansayaç is reset to before each word. zamansayaç1 - zamansayaç gives the seconds a
    /// word took.
    /// </summary>
    public int zamansayaç1;
    public int bölümSüresi;
    /// <summary>
    /// Accumulated seconds for the level. It is set to 0 if either artibeş or artiüç was used, and
    /// başarıKontrol compares it with its limits.
    /// </summary>
    public int oyunSüresi;
    public GameObject üçsaniye;
    public GameObject beşsaniye;
    public GameObject oyunuDurdur;
    public GameObject ipucuGizle;
    /// <summary>
    /// When true, the running TimeLimit coroutine exits on its next frame without calling
    /// CheckWord.
    /// </summary>
    public bool zamandurdur;
    public Text bölümSüreText;
    public GameObject başarıPanell;
    public Text başarıText;
    public GameObject sonbaşarıpanel;
    public GameObject sonBaşarıAnim;

    /// <summary>
    /// Assigned in Awake so CharObject tiles can reach this instance; if several instances exist,
    /// the last Awake wins.
    /// </summary>
    public static WordScramble main;

    private void Awake()
    { // just to be sure we have our static ref to scene
        main = this;
    }

    /// <summary>
    /// Seconds left for the current word. TimeLimit counts it down, and CoCheckWord reads it both
    /// for the timeout test and for the score.
    /// </summary>
    float timeLimit;

    private void Start()
    { // main initialization of levels ( level count, random levels are handled here ( you can customize it ) ) //Random
        // FindGameObjectWithTag returns one active object carrying the tag. Its RegisterPlayer
        // holds the score, move count and all achievement flags used here.
        gameController = GameObject.FindGameObjectWithTag("GameController").GetComponent<RegisterPlayer>();

        if (gameController.ikinciTur)
        {
            hamleMain.SetActive(true);
        }

        // The move count restarts at zero so the Update label and the ikinciTur cap begin fresh.
        gameController.hamlesayısı = 0;

        currentWord = Random.Range(0, words.Length);
        ShowScramble(currentWord); 
       
    }

    private void Update()
    {
        Puan.text = gameController.puan.ToString();
        // Runs every frame so tiles keep sliding toward their slots after each swap.
        RepositionObject();
        hamle.text = "Hamle: " + gameController.hamlesayısı + "/ " + hamleindex;
    }

    void RepositionObject()
    {
        if (charObjects.Count == 0)
        {
            return;
        }
        // The row is centred: with 5 chars offsets are -2..2 times space, with 4 chars -1.5..1.5.
        float initialValue = (charObjects.Count - 1) / 2f;
        for (int i = 0; i < charObjects.Count; i++)
        {
            // Lerp by lerpSpeed * deltaTime covers a fraction of the remaining gap each frame;
            // with 5 and 0.02 s that is 10%, so swapped tiles glide instead of jumping.
            charObjects[i].rectTransform.anchoredPosition = Vector2.Lerp(charObjects[i].rectTransform.anchoredPosition, new Vector2((i - initialValue) * space, 0), lerpSpeed * Time.deltaTime);
            // Index is refreshed from list order each frame. Select relies on it to pass Swap the
            // tiles' current positions.
            charObjects[i].index = i;
        }
    }

    /// <summary>
    /// The int overload's upper bound is exclusive, so any word in 0..Length-1 can be picked.
    /// </summary>
    public void ShowScramble() 
    {
        // to allow methods to be invoked by randomize val if for some reason we want
        ShowScramble(Random.Range(0, words.Length));
    }

    public void ShowScramble(int index)
    {

        // below we clean our object holder just in case
        charObjects.Clear();
        // Destroy takes effect at the end of the frame. Because charObjects was cleared first,
        // RepositionObject only moves the new tiles.
        foreach (Transform t in container)
        {
            Destroy(t.gameObject);
        }
        // here in case we have more calls than array length 
        // we just reset to the first word
        if (index > words.Length - 1)
        {
            currentWord = 0;
            index = 0;
        }

        // In the ikinciTur mode the category hint is blanked.
        if (gameController.ikinciTur)
        {
            kategorii.text = string.Empty;
        }
        else
        {
            kategorii.text = words[currentWord].kategori;
        }

        // lets scramble now
        char[] scrambledword = words[index].GetString().ToCharArray();

        foreach (char c in scrambledword)
        {
            CharObject charObject = Instantiate(prefab.gameObject).GetComponent<CharObject>(); // instantiate char
            charObject.transform.SetParent(container, false); // parent to our holder for easier cleaning in future
            charObjects.Add(charObject.Init(c)); // set char ( character itself ) to our char object and add it to our list of character objects
        }
        audioClipGiriş.Play();

        // currentWord is set before the coroutine starts, so the new TimeLimit captures this index
        // and any older one sees the change and stops.
        currentWord = index;
        StartCoroutine(TimeLimit());

    }

    public void Swap(int indexA, int indexB)
    { // char swapping
        CharObject charTempA = charObjects[indexA];
        charObjects[indexA] = charObjects[indexB];
        charObjects[indexB] = charTempA;
        // Moving both tiles to the end of the sibling list draws them above the others while they
        // slide.
        charObjects[indexA].transform.SetAsLastSibling();
        charObjects[indexB].transform.SetAsLastSibling();
        audioClipDeğiş.Play();
        // CheckWord only starts a coroutine, so the comparison runs 0.2 s later, after the move
        // count below has been updated.
        CheckWord();

        gameController.hamlesayısı += 1;
        // In ikinciTur the swap that reaches hamleindex ends play; with hamleindex 20, the
        // twentieth swap stops the timer and shows the final panel.
        if (gameController.ikinciTur && gameController.hamlesayısı >= hamleindex)
        {
            zamandurdur = true;
            time.SetActive(false);

            gameController.reklamSayaç += 1;
            gameController.Reklam();

            // Sends the score to GameSparks as event "c" with attribute "p"; the callback only
            // logs the result.
            new LogEventRequest().SetEventKey("c").SetEventAttribute("p", gameController.puan).Send((response) => {

                if (!response.HasErrors)
                {
                    Debug.Log("Score Posted Successfully...");
                }
                else
                {
                    Debug.Log("Error Posting Score...");
                }

            });

            // The stored best, puanT, is only ever raised.
            if (gameController.puan > gameController.puanT)
            {
                gameController.puanT = gameController.puan;
                gameController.SavePuan();
            }

            audioClipFail.Play();
            cevap.text = words[currentWord].word;
            SonPuan.text = gameController.puan.ToString();
            sürePanel.SetActive(true);
        }


    }

    public void Select(CharObject charObject)
    { // char selection
        // A Unity object converts to false when null. On the second pick the pair is swapped by
        // current index, then both tiles toggle off; each toggle calls UnSelect, which clears
        // firstSelected for the next pair.
        if (firstSelected)
        {
            Swap(firstSelected.index, charObject.index);
            firstSelected.Select();
            charObject.Select();        
        }
        else
        {
            firstSelected = charObject;
        }
    }

    public void UnSelect()
    {
        firstSelected = null;
    }

    public void CheckWord()
    {
        StartCoroutine(CoCheckWord());
    } // main part to check if word was solved ( string from chars ) matches word we had from words

    IEnumerator CoCheckWord()
    { // our co
        yield return new WaitForSeconds(.2f); // little delay so we can see last selected char
        string word = string.Empty;
        foreach (CharObject c in charObjects)
        {
            word += c.character; // here we simply get string from chars 
        }
        // The timeout test comes first, so a correct row formed after time ran out still takes
        // this branch.
        if (timeLimit <= 0)
        {   // each word will have their own time limit you can set from editor
            // so if time reach 0 and word wasnt solved we execute failed to game over echoes
            if (gameController.ikinciŞans == 0)
            {
                ikinciPanel.SetActive(true);
            }
            gameController.başarıPuanKontrol();
            gameController.artibeşkullanıldı = false;
            gameController.artiüçkullanıldı = false;
            new LogEventRequest().SetEventKey("c").SetEventAttribute("p", gameController.puan).Send((response) => {

                if (!response.HasErrors)
                {
                    Debug.Log("Score Posted Successfully...");
                }
                else
                {
                    Debug.Log("Error Posting Score...");
                }

            });

            if (gameController.puan > gameController.puanT)
            {
                gameController.puanT = gameController.puan;
                gameController.SavePuan();
            }

            audioClipFail.Play();
            cevap.text = words[currentWord].word;
            SonPuan.text = gameController.puan.ToString();
            sürePanel.SetActive(true);
            
            
        }
        else if (word == words[currentWord].word)
        {

            
            // Example: sabitBölümPuanı 100, newScoreValue 10, 7.8 s left (cast to 7),
            // SeviyeKatsayısı 3 and SeviyeKatsayısı2 2 give (100 + 70) * 3 / 2 = 255. Multiplying
            // before the integer division keeps more precision.
            newScoreValue2 = (sabitBölümPuanı + (newScoreValue * (int)timeLimit)) * gameController.SeviyeKatsayısı / gameController.SeviyeKatsayısı2;

            AddScore(newScoreValue2);
            // The text is set on the pop prefab before Instantiate, so the clone carries the new
            // value.
            TextMesh pops = pop.GetComponent<TextMesh>();
            pops.text = "+" + newScoreValue2;
            Instantiate(pop, sgdf.position, sgdf.rotation);
            cont.SetActive(true);
            audioClipBaşarı.Play();

            gameController.hamlesayısı = 0;

            // For example, zamansayaç1 20 with 13 s left gives 7 s for this word.
            bölümSüresi = zamansayaç1 - zamansayaç;
            // Time only accumulates while neither bonus flag is set.
            if (!gameController.artibeşkullanıldı && !gameController.artiüçkullanıldı)
            {
                oyunSüresi = oyunSüresi + bölümSüresi;
            }
            else
            {
                oyunSüresi = 0;
            }
            
            pindex += 1;

            if (pindex == 1)
            { image1.SetActive(true); }
            if (pindex == 2)
            { image2.SetActive(true); }
            if (pindex == 3)
            { image3.SetActive(true); }
            if (pindex == 4)
            { image4.SetActive(true); }
            if (pindex == 5)
            { image5.SetActive(true); }
            if (pindex == 6)
            { image6.SetActive(true); }
            if (pindex == 7)
            { image7.SetActive(true); }
            if (pindex == 8)
            { image8.SetActive(true); }
            if (pindex == 9)
            { image9.SetActive(true); }
            // Tenth word: stop the timer, hide the timer UI, clear the three time-bonus flags,
            // save, and open başarıpanel 2 s later by name.
            if (pindex == 10)
            { zamandurdur = true; gameController.reklamSayaç += 5; gameController.Reklam(); image10.SetActive(true); time.SetActive(false); jokerTime.SetActive(false); gameController.beşKat = false; gameController.sekizKat = false; gameController.ikiKat = false; gameController.SaveSonÖdül(); Invoke("başarıpanel",2); }
            else if (pindex > 10)
            {
                // Past the tenth word, each solve stops the clock, clears anlamGösterKullanıldı,
                // checks the tiered achievements and plays the intro animation 1 s later; kesik2
                // resumes play.
                zorKelimeSayısı = zorKelimeSayısı + 1;
                zamandurdur = true; gameController.reklamSayaç += 3; gameController.Reklam(); time.SetActive(false); jokerTime.SetActive(false); gameController.anlamGösterKullanıldı = false;
                oyunSüresi = 0;
                başarıKontrol2();
                Invoke("sonnbaşarıpanel",1);           
            }
            else { eskiKelime = currentWord; kesik(); }
        }
    }
  
    public void kesik()
    {
        // Redraws recursively until the index differs from eskiKelime, then shows the word 2 s
        // later through sıradakiKelime.
        currentWord = Random.Range(0, words.Length);
        if (currentWord == eskiKelime)
        {
            kesik();
        }
        else
        {
            Invoke("sıradakiKelime", 2);
        }

        ipucuGizle.SetActive(false);
        oyunuDurdur.SetActive(true);
    }

    /// <summary>
    /// Resumes after a word past the tenth: the timer UI comes back and kesik3 picks a new word.
    /// </summary>
    public void kesik2()
    {
        time.SetActive(true);
        jokerTime.SetActive(true);
        zamandurdur = false;
        eskiKelime = currentWord;
        kesik3();
    }

    public void kesik3()
    {
        // Same redraw as kesik, but with a 1 s delay plus an animation on sonBaşarıAnim.
        currentWord = Random.Range(0, words.Length);
        if (currentWord == eskiKelime)
        {
            kesik3();
        }
        else
        {
            Invoke("sıradakiKelime", 1);
            sonBaşarıAnim.GetComponent<Animation>().Play("New Animation");
        }

    }

    /// <summary>
    /// Second-chance continue: marks the chance as used, restarts the clock flag, hides the
    /// time-out panels and moves on to a different word.
    /// </summary>
    public void ikinciŞansDevam()
    {
        gameController.ikinciŞans = 1;
        zamandurdur = false;
        sürePanel.SetActive(false);
        ikinciPanel.SetActive(false);  
        eskiKelime = currentWord;
        kesik();
    }

    /// <summary>
    /// Unlocks at most one tier per call, in the order zor1 to zor4, needing 1, 3, 5 and 10 words
    /// past the tenth. With zor1 held and zorKelimeSayısı 2, nothing is unlocked until it reaches
    /// 3.
    /// </summary>
    public void başarıKontrol2()
    {

        if (!gameController.zor1)
        {
            if(zorKelimeSayısı >= 1)
            {
                gameController.zor1 = true;
                gameController.currentBaşarı = "son bölüm x 1";
                gameController.başarıMesajKayıt();
                gameController.BaşarıPuanı = gameController.BaşarıPuanı + 100;
                gameController.bitenBölümBaşarı = gameController.bitenBölümBaşarı + 1;
                gameController.SeviyeKontrol();
                Invoke("BaşarıPanell", 2);
            }
        }
        else if (!gameController.zor2)
        {
            if (zorKelimeSayısı >= 3)
            {
                gameController.zor2 = true;
                gameController.currentBaşarı = "son bölüm x 3";
                gameController.başarıMesajKayıt();
                gameController.BaşarıPuanı = gameController.BaşarıPuanı + 200;
                gameController.bitenBölümBaşarı = gameController.bitenBölümBaşarı + 1;
                gameController.SeviyeKontrol();
                Invoke("BaşarıPanell", 2);
            }
        }
        else if (!gameController.zor3)
        {
            if (zorKelimeSayısı >= 5)
            {
                gameController.zor3 = true;
                gameController.currentBaşarı = "son bölüm x 5";
                gameController.başarıMesajKayıt();
                gameController.BaşarıPuanı = gameController.BaşarıPuanı + 300;
                gameController.bitenBölümBaşarı = gameController.bitenBölümBaşarı + 1;
                gameController.SeviyeKontrol();
                Invoke("BaşarıPanell", 2);
            }
        }
        else if (!gameController.zor4)
        {
            if (zorKelimeSayısı >= 10)
            {
                gameController.zor4 = true;
                gameController.currentBaşarı = "son bölüm x 10";
                gameController.başarıMesajKayıt();
                gameController.BaşarıPuanı = gameController.BaşarıPuanı + 500;
                gameController.bitenBölümBaşarı = gameController.bitenBölümBaşarı + 1;
                gameController.SeviyeKontrol();
                Invoke("BaşarıPanell", 2);
            }
        }
       
    }
    /// <summary>
    /// For levels 4 to 11, the Kolay achievement is checked while it is not yet held; only after
    /// that is the tighter Zor limit checked, so one finish unlocks at most one of the two. Kolay
    /// limits run 10, 20 … 80 s, and Zor is half of each. Example: level 6 with oyunSüresi 14 earns
    /// Kolay (≤30) first, and a later qualifying finish earns Zor (≤15).
    /// </summary>
    public void başarıKontrol()
    {
             //4x4
        if (bölümNo == 4 && !gameController.dörtKolay)
        {
            if (oyunSüresi <= 10)
            {
                gameController.dörtKolay = true;
                gameController.currentBaşarı = "4x4 (Kolay)";
                gameController.başarıMesajKayıt();
                gameController.BaşarıPuanı = gameController.BaşarıPuanı + 10;
                gameController.bitenBölümBaşarı = gameController.bitenBölümBaşarı + 1;
                gameController.SeviyeKontrol();
                Invoke("BaşarıPanell", 1);
            }

        }
        else if (bölümNo == 4 && !gameController.dörtZor)
        {
            if (oyunSüresi <= 5)
            {
                gameController.dörtZor = true;
                gameController.currentBaşarı = "4x4 (Zor)";
                gameController.başarıMesajKayıt();
                gameController.BaşarıPuanı = gameController.BaşarıPuanı + 50;
                gameController.bitenBölümBaşarı = gameController.bitenBölümBaşarı + 1;
                gameController.SeviyeKontrol();
                Invoke("BaşarıPanell", 1);
            }
            
        }

            //5x5
        if (bölümNo == 5 && !gameController.beşKolay)
        {
            if (oyunSüresi <= 20)
            {
                gameController.beşKolay = true;
                gameController.currentBaşarı = "5x5 (Kolay)";
                gameController.başarıMesajKayıt();
                gameController.BaşarıPuanı = gameController.BaşarıPuanı + 20;
                gameController.bitenBölümBaşarı = gameController.bitenBölümBaşarı + 1;
                gameController.SeviyeKontrol();
                Invoke("BaşarıPanell", 1);
            }

        }
        else if (bölümNo == 5 && !gameController.beşZor)
        {
            if (oyunSüresi <= 10)
            {
                gameController.beşZor = true;
                gameController.currentBaşarı = "5x5 (Zor)";
                gameController.başarıMesajKayıt();
                gameController.BaşarıPuanı = gameController.BaşarıPuanı + 70;
                gameController.bitenBölümBaşarı = gameController.bitenBölümBaşarı + 1;
                gameController.SeviyeKontrol();
                Invoke("BaşarıPanell", 1);
            }
            
        }

            //6x6
        if (bölümNo == 6 && !gameController.altıKolay)
        {
            if (oyunSüresi <= 30)
            {
                gameController.altıKolay = true;
                gameController.currentBaşarı = "6x6 (Kolay)";
                gameController.başarıMesajKayıt();
                gameController.BaşarıPuanı = gameController.BaşarıPuanı + 30;
                gameController.bitenBölümBaşarı = gameController.bitenBölümBaşarı + 1;
                gameController.SeviyeKontrol();
                Invoke("BaşarıPanell", 1);
            }
           
        }
        else if (bölümNo == 6 && !gameController.altıZor)
        {
            if (oyunSüresi <= 15)
            {
                gameController.altıZor = true;
                gameController.currentBaşarı = "6x6 (Zor)";
                gameController.başarıMesajKayıt();
                gameController.BaşarıPuanı = gameController.BaşarıPuanı + 100;
                gameController.bitenBölümBaşarı = gameController.bitenBölümBaşarı + 1;
                gameController.SeviyeKontrol();
                Invoke("BaşarıPanell", 1);
            }
            
        }

            //7x7
        if (bölümNo == 7 && !gameController.yediKolay)
        {
            if (oyunSüresi <= 40)
            {
                gameController.yediKolay = true;
                gameController.currentBaşarı = "7x7 (Kolay)";
                gameController.başarıMesajKayıt();
                gameController.BaşarıPuanı = gameController.BaşarıPuanı + 40;
                gameController.bitenBölümBaşarı = gameController.bitenBölümBaşarı + 1;
                gameController.SeviyeKontrol();
                Invoke("BaşarıPanell", 1);
            }
            
        }
        else if (bölümNo == 7 && !gameController.yediZor)
        {
            if (oyunSüresi <= 20)
            {
                gameController.yediZor = true;
                gameController.currentBaşarı = "7x7 (Zor)";
                gameController.başarıMesajKayıt();
                gameController.BaşarıPuanı = gameController.BaşarıPuanı + 150;
                gameController.bitenBölümBaşarı = gameController.bitenBölümBaşarı + 1;
                gameController.SeviyeKontrol();
                Invoke("BaşarıPanell", 1);
            }
           
        }

            //8x8
        if (bölümNo == 8 && !gameController.sekizKolay)
        {
            if (oyunSüresi <= 50)
            {
                gameController.sekizKolay = true;
                gameController.currentBaşarı = "8x8 (Kolay)";
                gameController.başarıMesajKayıt();
                gameController.BaşarıPuanı = gameController.BaşarıPuanı + 50;
                gameController.bitenBölümBaşarı = gameController.bitenBölümBaşarı + 1;
                gameController.SeviyeKontrol();
                Invoke("BaşarıPanell", 1);
            }
            
        }
        else if (bölümNo == 8 && !gameController.sekizZor)
        {
            if (oyunSüresi <= 25)
            {
                gameController.sekizZor = true;
                gameController.currentBaşarı = "8x8 (Zor)";
                gameController.başarıMesajKayıt();
                gameController.BaşarıPuanı = gameController.BaşarıPuanı + 200;
                gameController.bitenBölümBaşarı = gameController.bitenBölümBaşarı + 1;
                gameController.SeviyeKontrol();
                Invoke("BaşarıPanell", 1);
            }
            
        }

            //9x9
        if (bölümNo == 9 && !gameController.dokuzKolay)
        {
            if (oyunSüresi <= 60)
            {
                gameController.dokuzKolay = true;
                gameController.currentBaşarı = "9x9(Kolay)";
                gameController.başarıMesajKayıt();
                gameController.BaşarıPuanı = gameController.BaşarıPuanı + 60;
                gameController.bitenBölümBaşarı = gameController.bitenBölümBaşarı + 1;
                gameController.SeviyeKontrol();
                Invoke("BaşarıPanell", 1);
            }
            
        }
        else if (bölümNo == 9 && !gameController.dokuzZor)
        {
            if (oyunSüresi <= 30)
            {
                gameController.dokuzZor = true;
                gameController.currentBaşarı = "9x9 (Zor)";
                gameController.başarıMesajKayıt();
                gameController.BaşarıPuanı = gameController.BaşarıPuanı + 300;
                gameController.bitenBölümBaşarı = gameController.bitenBölümBaşarı + 1;
                gameController.SeviyeKontrol();
                Invoke("BaşarıPanell", 1);
            }
            
        }

            //10x10
        if (bölümNo == 10 && !gameController.onKolay)
        {
            if (oyunSüresi <= 70)
            {
                gameController.onKolay = true;
                gameController.currentBaşarı = "10x10 (Kolay)";
                gameController.başarıMesajKayıt();
                gameController.BaşarıPuanı = gameController.BaşarıPuanı + 80;
                gameController.bitenBölümBaşarı = gameController.bitenBölümBaşarı + 1;
                gameController.SeviyeKontrol();
                Invoke("BaşarıPanell", 1);
            }
            
        }
        else if (bölümNo == 10 && !gameController.onZor)
        {
            if (oyunSüresi <= 35)
            {
                gameController.onZor = true;
                gameController.currentBaşarı = "10x10 (Zor)";
                gameController.başarıMesajKayıt();
                gameController.BaşarıPuanı = gameController.BaşarıPuanı + 400;
                gameController.bitenBölümBaşarı = gameController.bitenBölümBaşarı + 1;
                gameController.SeviyeKontrol();
                Invoke("BaşarıPanell", 1);
            }
            
        }

            //11x11
        if (bölümNo == 11 && !gameController.onbirKolay)
        {
            if (oyunSüresi <= 80)
            {
                gameController.onbirKolay = true;
                gameController.currentBaşarı = "11x11 (Kolay)";
                gameController.başarıMesajKayıt();
                gameController.BaşarıPuanı = gameController.BaşarıPuanı + 100;
                gameController.bitenBölümBaşarı = gameController.bitenBölümBaşarı + 1;
                gameController.SeviyeKontrol();
                Invoke("BaşarıPanell", 1);
            }
            
        }
        else if (bölümNo == 11 && !gameController.onbirZor)
        {
            if (oyunSüresi <= 40)
            {
                gameController.onbirZor = true;
                gameController.currentBaşarı = "11x11 (Zor)";
                gameController.başarıMesajKayıt();
                gameController.BaşarıPuanı = gameController.BaşarıPuanı + 500;
                gameController.bitenBölümBaşarı = gameController.bitenBölümBaşarı + 1;
                gameController.SeviyeKontrol();
                Invoke("BaşarıPanell", 1);
            }
            
        }
        
    }

    public void digerBaşarı()
    {
        // Shows the achievement panel 1 s later with whatever currentBaşarı holds.
        Invoke("BaşarıPanell", 1);
    }

    public void BaşarıPanell()
    {
        // Shows the message most recently stored in currentBaşarı.
        başarıPanell.SetActive(true);
        başarıText.text = gameController.currentBaşarı;
    }
    /// <summary>
    /// Invoked by name 2 s after the tenth word. It shows the level summary and runs the time-based
    /// achievements.
    /// </summary>
    public void başarıpanel()
    {
        başarıPanel.SetActive(true);
        başarıKontrol();
        bölümSüreText.text = ("Bitirme Süresi: " + oyunSüresi) + " Sn.";

        // The bonus icons are shown on every level except 11.
        if (bölümNo != 11)
        {
            if (gameController.artiüç == 1)
            {
                üçsaniye.SetActive(true);
            }
            if (gameController.artibeş)
            {
                beşsaniye.SetActive(true);
            }
        }
    }
    public void sonnbaşarıpanel()
    {
        sonBaşarıAnim.GetComponent<Animation>().Play("New AnimationGiriş");

    }

        /// <summary>
        /// Sets the limit by adding 8, 5 or 3 s for the first flag set, checked in the order
        /// sekizKat, beşKat, ikiKat. Past the tenth word it subtracts zorKelimeSayısı capped at 7;
        /// base 20 with 9 extra words gives 13.
        /// </summary>
        IEnumerator TimeLimit()
    {
        if (gameController.sekizKat)
        {
            timeLimit = words[currentWord].timeLimit + 8;
        }
        else if (gameController.beşKat)
        {
            timeLimit = words[currentWord].timeLimit + 5;
        }
        else if (gameController.ikiKat)
        {
            timeLimit = words[currentWord].timeLimit + 3;
        }
        else if (pindex > 10)
        {
            int sayı =zorKelimeSayısı;
            if(sayı >= 7)
            {
                sayı = 7;
            }
            timeLimit = words[currentWord].timeLimit - sayı;
        }
        else
        {
            timeLimit = words[currentWord].timeLimit;
        }
            // here we will have our co ( hah got it ? ) to count time and make our echoes with this number( again get it ? )
            result.textTime.text = Mathf.RoundToInt(timeLimit).ToString();
        // The captured index lets this coroutine notice a newer word and quit, so only the latest
        // one counts down.
        int myWord = currentWord;
        // The shown value holds for one second before counting starts.
        yield return new WaitForSeconds(1f);
        while (timeLimit > 0)
        {
            if (myWord != currentWord || zamandurdur)
            {
                yield break;
            }
            timeLimit -= Time.deltaTime;
            result.textTime.text = Mathf.RoundToInt(timeLimit).ToString();
            zamansayaç = Mathf.RoundToInt(timeLimit);
            yield return null;
        }
        // Reached only when time has run out, so CoCheckWord takes its timeout branch.
        CheckWord();
    }

    public void AddScore(int newScoreValue2)
    {
        gameController.puan += newScoreValue2;
    }

    public void LoadScene()
    { // to load either menu or next scene ( main menu atm )
        SceneManager.LoadScene(NextScene);
    }

    public void LoadSceneSonOyun()
    { 
        // ikinciTur is read by Start, ShowScramble and Swap to turn on the move-limited mode.
        gameController.ikinciTur = true;
        SceneManager.LoadScene(NextScene);
    }
    /// <summary>
    /// Invoked by name after a delay. It shows the currentWord that kesik or kesik3 already chose.
    /// </summary>
    public void sıradakiKelime()
    {
        oyunuDurdur.SetActive(false);
        ipucuGizle.SetActive(true);
        cont.SetActive(false);
        // Resets the count so the slider starts full and bölümSüresi measures from the new start.
        zamansayaç = zamansayaç1;
        ShowScramble(currentWord);
    }

}
