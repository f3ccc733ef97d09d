/*
 * Starts a game from the menu, or first shows the bonus panel when the player owns none of some
 * bonus.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class OyunaBaşla2 : MonoBehaviour {

    private RegisterPlayer gameController;
    public GameObject jokPanel;

    void Start () {
        GameObject gameControllerObject = GameObject.FindGameObjectWithTag("GameController");
        gameController =gameControllerObject.GetComponent<RegisterPlayer>();

	}

    public void click() {
        // With bidahaGösterme set, the ownership check is skipped and the game scene loads
        // directly.
        if (gameController.bidahaGösterme) {
            gameController.puan = 0;
            SceneManager.LoadScene("dörtlü");
        }
        else if (gameController.sekizKatPuan==0||gameController.beşKatPuan==0||gameController.ikiKatPuan==0) {
            jokPanel.SetActive(true);
        }
        else {
            gameController.puan = 0;
            SceneManager.LoadScene("dörtlü");
        }
    }
}
