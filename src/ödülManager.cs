/*
 * Lets the player spend stars on bonuses, and shows each bonus's owned or not-owned indicator
 * every frame. All state lives on RegisterPlayer.
 */
using UnityEngine;

public class ödülManager : MonoBehaviour {
    public GameObject beşKat1a;
    public GameObject beşKat1b;

    public GameObject ikiKat1a;
    public GameObject ikiKat1b;
    public GameObject ikiKat2a;
    public GameObject ikiKat2b;
    public GameObject uyarıPanel;
    public UnityEngine.UI.Text yıldızText;

    private RegisterPlayer gameController;
    void Start () {
        GameObject gameControllerObject = GameObject.FindGameObjectWithTag("GameController");

        gameController =gameControllerObject.GetComponent<RegisterPlayer>();
    }

    /// <summary>
    /// Each purchase checks star1 against its price before charging. An 8x costs 50, 5x 30, 2x 20
    /// and a second chance 30. With 45 stars, artiSekizAl only opens uyarıPanel, while artiBeşAl
    /// leaves 15.
    /// </summary>
    public void artiSekizAl() {
        if (gameController.star1>=50) {
            gameController.star1-=50;
            // The count is set to 1 rather than increased, so buying again while one is held
            // charges stars without adding a second.
            gameController.sekizKatPuan = 1;
            gameController.SaveSonÖdül();

        }
        else{
            uyarıPanel.SetActive(true);
        }
    }

    public void artiBeşAl() {
        if (gameController.star1>=30) {
            gameController.star1-=30;
            gameController.beşKatPuan = 1;
            gameController.SaveSonÖdül();

        }
        else{
            uyarıPanel.SetActive(true);
        }
    }

    public void artiÜçAl() {
        if (gameController.star1>=20) {
            gameController.star1-=20;
            gameController.ikiKatPuan = 1;
            gameController.SaveSonÖdül();

        }
        else{
            uyarıPanel.SetActive(true);
        }
    }
    public void ikinciŞansAl() {
        if (gameController.star1>=30) {
            gameController.star1-=30;
            gameController.ikinciŞans = 1;
            gameController.SaveSonÖdül();

        }
        else{
            uyarıPanel.SetActive(true);
        }
    }

	void Update () {
        yıldızText.text = gameController.star1.ToString();

        // sekizKatPuan drives the beşKat1 pair, ikiKatPuan the ikiKat1 pair, and beşKatPuan the
        // ikiKat2 pair. In each pair the "a" object shows ownership and "b" shows its absence.
        if (gameController.sekizKatPuan>0) {
            beşKat1a.SetActive(true);
            beşKat1b.SetActive(false);
        }
        else{
            beşKat1a.SetActive(false);
            beşKat1b.SetActive(true);
        }
        if (gameController.ikiKatPuan>0) {
            ikiKat1a.SetActive(true);
            ikiKat1b.SetActive(false);
        }
        else{
            ikiKat1b.SetActive(true);
            ikiKat1a.SetActive(false);
        }

        if (gameController.beşKatPuan>0) {
            ikiKat2a.SetActive(true);
            ikiKat2b.SetActive(false);
        }
        else{
            ikiKat2b.SetActive(true);
            ikiKat2a.SetActive(false);
        }
    }
}
