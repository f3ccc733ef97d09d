/*
 * Switches among three options kept on the shared RegisterPlayer, and only one of them can be on
 * at a time. Each Kullan method sets its flag true and its Puan value to 0, saves, shows its
 * kullanıldı marker, and then cancels any other option that is on. Each İptal method undoes one
 * option and saves again. Update copies the three Puan values onto the yok objects every frame.
 */
using UnityEngine;

public class jokerPanelManager : MonoBehaviour
{
    RegisterPlayer gameController;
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
        gameController = gameControllerObject.GetComponent<RegisterPlayer>();
    }
    public void sekizKullan()
    {
        // Puan 0 makes Update show yok1, and sekizİptal puts it back to 1.
        gameController.sekizKatPuan = 0;
        gameController.sekizKat = true;
        gameController.SaveSonÖdül();
        kullanıldı1.SetActive(true);
        // For example, with beşKat on, sekizKullan ends with sekizKat true, beşKat false and
        // beşKatPuan 1, and it saves once here and once in beşİptal.
        if(gameController.beşKat == true)
        {
            beşİptal();
        }
        if (gameController.ikiKat == true)
        {
            üçİptal();
        }
    }
    public void sekizİptal()
    {
        kullanıldı1.SetActive(false);
        // Puan is set to 1 whatever its earlier value was, so after a cancel the option counts as
        // unused again.
        gameController.sekizKatPuan = 1;
        gameController.sekizKat = false;
        gameController.SaveSonÖdül();
    }

    public void beşKullan()
    {
        gameController.beşKatPuan = 0;
        gameController.beşKat = true;
        gameController.SaveSonÖdül();
        kullanıldı2.SetActive(true);
        if(gameController.sekizKat == true)
        {
            sekizİptal();
        }
        if (gameController.ikiKat == true)
        {
            üçİptal();
        }
    }

    public void beşİptal()
    {
        kullanıldı2.SetActive(false);
        gameController.beşKatPuan = 1;
        gameController.beşKat = false;
        gameController.SaveSonÖdül();
    }

    public void üçKullan()
    {
        gameController.ikiKatPuan = 0;
        gameController.ikiKat = true;
        gameController.SaveSonÖdül();
        kullanıldı3.SetActive(true);
        if (gameController.sekizKat == true)
        {
            sekizİptal();
        }
        if (gameController.beşKat == true)
        {
            beşİptal();
        }
    }
    public void üçİptal()
    {
        kullanıldı3.SetActive(false);
        gameController.ikiKatPuan = 1;
        gameController.ikiKat = false;
        gameController.SaveSonÖdül();
    }

    // Update is called once per frame
    void Update()
    {
        // Puan 0 shows the yok object, and any other value, such as the 1 set on cancel, hides it.
        if (gameController.sekizKatPuan == 0)
        {
            yok1.SetActive(true);
        }
        else
        {
            yok1.SetActive(false);
        }


        if (gameController.beşKatPuan == 0)
        {
            yok2.SetActive(true);
        }
        else
        {
            yok2.SetActive(false);
        }

        if (gameController.ikiKatPuan == 0)
        {
            yok3.SetActive(true);
        }
        else
        {
            yok3.SetActive(false);
        }
    }
}
