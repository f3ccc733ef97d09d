/*
 * Button handler that deactivates one object, then plays a named clip on another.
 */
using UnityEngine;

public class playAnimKapa : MonoBehaviour {
    public GameObject kapatılacak;
    public GameObject animObje2;
    public string animasyon2;

	public void Click() {
      // The deactivation happens first, so animObje2 must not be the same object or a child of it
      // for its clip to play visibly.
      kapatılacak.SetActive(false);
      Animation animation2 = animObje2.GetComponent<Animation>();
      animation2.Play(animasyon2);

  }

}
