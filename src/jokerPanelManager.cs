using UnityEngine;

/// <summary>
/// Three boosters, at most one active: using one cancels the others. A Puan value of 0 marks a
/// booster as spent, and 1 marks it as available.
/// </summary>
public class jokerPanelManager : MonoBehaviour
{
    RegisterPlayer gameController2;
    public GameObject yok1;
    public GameObject yok2;
    public GameObject yok3;
    public GameObject kullanıldı1;
    public GameObject kullanıldı2;
    public GameObject kullanıldı3;
    // Start is called before the first frame update
    void Start()
    {
        GameObject gameControllerObject = GameObject.FindGameObjectWithTag("GameController");
        gameController2 = gameControllerObject.GetComponent<RegisterPlayer>();
    }
    public void sekizKullan()
    {
        // This booster's state is set and saved first. The cancel calls below touch only the other
        // two, so they never loop back here. Each cancel saves again, so one use can save up to
        // three times.
        gameController2.sekizKatPuan = 0;
        gameController2.sekizKat = true;
        gameController2.SaveSonÖdül();
        kullanıldı1.SetActive(true);
        if(gameController2.beşKat == true)
        {
            beşİptal();
        }
        if (gameController2.ikiKat == true)
        {
            üçİptal();
        }
    }
    /// <summary>
    /// Cancelling sets Puan back to 1, so the booster counts as available and can be used again.
    /// </summary>
    public void sekizİptal()
    {
        kullanıldı1.SetActive(false);
        gameController2.sekizKatPuan = 1;
        gameController2.sekizKat = false;
        gameController2.SaveSonÖdül();
    }

    public void beşKullan()
    {
        gameController2.beşKatPuan = 0;
        gameController2.beşKat = true;
        gameController2.SaveSonÖdül();
        kullanıldı2.SetActive(true);
        if(gameController2.sekizKat == true)
        {
            sekizİptal();
        }
        if (gameController2.ikiKat == true)
        {
            üçİptal();
        }
    }

    public void beşİptal()
    {
        kullanıldı2.SetActive(false);
        gameController2.beşKatPuan = 1;
        gameController2.beşKat = false;
        gameController2.SaveSonÖdül();
    }

    public void üçKullan()
    {
        gameController2.ikiKatPuan = 0;
        gameController2.ikiKat = true;
        gameController2.SaveSonÖdül();
        kullanıldı3.SetActive(true);
        if (gameController2.sekizKat == true)
        {
            sekizİptal();
        }
        if (gameController2.beşKat == true)
        {
            beşİptal();
        }
    }
    public void üçİptal()
    {
        kullanıldı3.SetActive(false);
        gameController2.ikiKatPuan = 1;
        gameController2.ikiKat = false;
        gameController2.SaveSonÖdül();
    }

    // Update is called once per frame
    void Update()
    {
        // Puan 0 shows the spent marker. It is checked every frame so it follows the use and
        // cancel calls above.
        if (gameController2.sekizKatPuan == 0)
        {
            yok1.SetActive(true);
        }
        else
        {
            yok1.SetActive(false);
        }


        if (gameController2.beşKatPuan == 0)
        {
            yok2.SetActive(true);
        }
        else
        {
            yok2.SetActive(false);
        }

        if (gameController2.ikiKatPuan == 0)
        {
            yok3.SetActive(true);
        }
        else
        {
            yok3.SetActive(false);
        }
    }
}
