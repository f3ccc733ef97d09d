/*
 * Plays two named clips when the component starts, as playAnim does on click.
 */
using UnityEngine;

public class playAnimStart : MonoBehaviour {
    public GameObject animObje1;
    public string animasyon1;
    public GameObject animObje2;
    public string animasyon2;

	public void Start() {
      Animation animation1 = animObje1.GetComponent<Animation>();
      animation1.Play(animasyon1);
      Animation animation2 = animObje2.GetComponent<Animation>();
      animation2.Play(animasyon2);
  }




}
