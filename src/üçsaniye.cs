/*
 * Flips artiüç on the RegisterPlayer found by tag between 1 and 0 on each OnValueChanged call and
 * saves through SaveSonÖdül. It sets artiüçkullanıldı true when artiüç turns 0 and false when it
 * turns 1.
 */
using UnityEngine;

public class üçsaniye : MonoBehaviour
{
    RegisterPlayer gameController;
    // Start is called before the first frame update
    void Start()
    {
        
        GameObject gameControllerObject=GameObject.FindGameObjectWithTag("GameController");
        gameController=gameControllerObject.GetComponent<RegisterPlayer>();
    }
    public void OnValueChanged() {
        // Any value other than 1 becomes 1.
        if (gameController.artiüç == 1)
        {
            gameController.artiüç = 0;
            gameController.SaveSonÖdül();
            gameController.artiüçkullanıldı = true;
        }
        else { 
            gameController.artiüç = 1;
            gameController.SaveSonÖdül();
            gameController.artiüçkullanıldı = false;
        }
        
    }
}
