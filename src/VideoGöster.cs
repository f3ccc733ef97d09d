/*
 * When OnClick runs, it calls ReklamiGoster2 on the RegisterPlayer found by the GameController tag
 * if that player's artiüç is 0; for any other value it hides ödül and shows uyarı instead.
 */
using UnityEngine;

using GameSparks.Api.Responses;
using GameSparks.Api.Requests;

using GameSparks.Core;

public class VideoGöster : MonoBehaviour
{
    RegisterPlayer gameController;
    public GameObject uyarı;
    public GameObject ödül;
    // Start is called before the first frame update
    void Start()
    {
        GameObject gameControllerObject = GameObject.FindGameObjectWithTag("GameController");
        gameController = gameControllerObject.GetComponent<RegisterPlayer>();
    }
    void OnClick()
    {
        if (gameController.artiüç == 0)
        {
            gameController.ReklamiGoster2();

        }
        else
        {
            ödül.SetActive(false);
            uyarı.SetActive(true);

        }
        

    }
}
