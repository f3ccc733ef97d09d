/*
 * When OnClick runs, each true flag among gün1, gün3, gün5 and gün10 on the shared RegisterPlayer
 * swaps a pair of objects. The first object of the pair is shown and its partner is hidden, for
 * example dörtKolayYapıldı on and dörtKolaySprite off.
 */
using UnityEngine;

public class günlükBaşarılar : MonoBehaviour
{
    public GameObject dörtKolayYapıldı;
    public GameObject dörtKolaySprite;
    public GameObject dörtZorYapıldı;
    public GameObject dörtZorSprite;
    public GameObject beş;
    public GameObject altı;
    public GameObject beşs;
    public GameObject altıs;
    RegisterPlayer gameController;



    // Start is called before the first frame update
    void Start()
    {
        GameObject gameControllerObject = GameObject.FindGameObjectWithTag("GameController");
        gameController = gameControllerObject.GetComponent<RegisterPlayer>();
    }
    void OnClick()
    {
        // A false flag changes nothing, so both objects keep the state the scene or an earlier
        // call gave them.
        if (gameController.gün1 == true)
        {
            dörtKolayYapıldı.SetActive(true);
            dörtKolaySprite.SetActive(false);
        }
        if (gameController.gün3 == true)
        {
            dörtZorYapıldı.SetActive(true);
            dörtZorSprite.SetActive(false);
        }
        if (gameController.gün5 == true)
        {
            beş.SetActive(true);
            beşs.SetActive(false);
        }
        if (gameController.gün10 == true)
        {
            altı.SetActive(true);
            altıs.SetActive(false);
        }
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
