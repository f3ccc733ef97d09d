/*
 * Shows, every frame, whether two bonus flags on RegisterPlayer are set, along with the current
 * anlamGöster value.
 */
using UnityEngine;

public class ödülOnayCheck : MonoBehaviour {
    private RegisterPlayer gameController;
    public GameObject var;
    public GameObject yok;
    public GameObject var1;
    public GameObject yok1;
    public UnityEngine.UI.Text anlamBonus;
    void Start () {
                GameObject gameControllerObject = GameObject.FindGameObjectWithTag("GameController");

                gameController =gameControllerObject.GetComponent<RegisterPlayer>();
	}

	void Update () {
            // artibeş is a bool, while artiüç counts as set only at exactly 1. A value of 2 shows
            // yok1.
            if (gameController.artibeş) {
                var.SetActive(true);
                yok.SetActive(false);
            }
            else
            {
                yok.SetActive(true);
                var.SetActive(false);
            }


            if (gameController.artiüç==1) {
                var1.SetActive(true);
                yok1.SetActive(false);
            }
            else
            {
                yok1.SetActive(true);
                var1.SetActive(false);
            }

            anlamBonus.text = gameController.anlamGöster.ToString();
	}
}
