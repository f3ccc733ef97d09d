/*
 * When Click runs, turns on up to four assigned objects, one for each true flag among gün1, gün3,
 * gün5 and gün10 on the RegisterPlayer component found in Start.
 */
using UnityEngine;

public class günBaşarıları : MonoBehaviour
{
    public GameObject dörtKolayYapıldı;
    public GameObject dörtZorYapıldı;
    public GameObject beş;
    public GameObject altı;
    RegisterPlayer gameController;


    // Start is called before the first frame update
    void Start()
    {
        // Start must run before Click, because Click reads gameController with no null check.
        GameObject gameControllerObject = GameObject.FindGameObjectWithTag("GameController");
        gameController = gameControllerObject.GetComponent<RegisterPlayer>();
    }
    /// <summary>
    /// Each check runs on its own, so one call can show several objects; a false flag never hides
    /// an object.
    /// </summary>
    public void Click()
    {
        if (gameController.gün1 == true)
        {
            dörtKolayYapıldı.SetActive(true);
        }
        if (gameController.gün3 == true)
        {
            dörtZorYapıldı.SetActive(true);
        }
        if (gameController.gün5 == true)
        {
            beş.SetActive(true);
        }
        if (gameController.gün10 == true)
        {
            altı.SetActive(true);
        }
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
