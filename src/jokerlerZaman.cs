/*
 * Every frame, shows t8, t5 and t3 exactly while sekizKat, beşKat and ikiKat are true on the
 * GameController's RegisterPlayer. This way they follow changes made elsewhere, such as by
 * jokerPanelManager.
 */
using UnityEngine;

public class jokerlerZaman : MonoBehaviour
{
    RegisterPlayer gameController;
    public GameObject t8;
    public GameObject t5;
    public GameObject t3;
    // Start is called before the first frame update
    void Start()
    {
        GameObject gameControllerObject = GameObject.FindGameObjectWithTag("GameController");
        gameController = gameControllerObject.GetComponent<RegisterPlayer>();
    }

    // Update is called once per frame
    void Update()
    {
        // Both branches set the state, so each object hides again in the first frame after its
        // flag turns false.
        if (gameController.sekizKat == true)
        {
            t8.SetActive(true);
        }
        else
        {
            t8.SetActive(false);
        }
        if(gameController.beşKat == true)
        {
            t5.SetActive(true);
        }
        else
        {
            t5.SetActive(false);
        }
        if (gameController.ikiKat == true)
        {
            t3.SetActive(true);
        }
        else
        {
            t3.SetActive(false);
        }
    }
}
