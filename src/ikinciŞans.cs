using UnityEngine;


public class ikinciŞans : MonoBehaviour
{
    RegisterPlayer gameController;
    public GameObject var;
    public GameObject yok;
    // Start is called before the first frame update
    void Start()
    {
        GameObject gameControllerObject = GameObject.FindGameObjectWithTag("GameController");
        gameController = gameControllerObject.GetComponent<RegisterPlayer>();
    }

    // Update is called once per frame
    void Update()
    {
        // Polled every frame so the display follows ikinciŞans as other scripts change it. Exactly
        // one of var and yok is active at a time.
        if (gameController.ikinciŞans == 1)
        {
            var.SetActive(true);
            yok.SetActive(false);
        }
        else
        {
            yok.SetActive(true);
            var.SetActive(false);
        }
    }
}
