/*
 * Button handler that plays one named clip on each of two objects.
 */
using UnityEngine;

public class playAnim : MonoBehaviour {
    public GameObject animObje1;
    public string animasyon1;
    public GameObject animObje2;
    public string animasyon2;

	public void Click() {
      // Each object needs an Animation component that has a clip with the given name.
      Animation animation1 = animObje1.GetComponent<Animation>();
      animation1.Play(animasyon1);
      Animation animation2 = animObje2.GetComponent<Animation>();
      animation2.Play(animasyon2);

  }

}
