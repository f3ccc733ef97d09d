/*
 * Button handler that closes the application. In the Unity editor, Application.Quit has no effect.
 */
using UnityEngine;

public class OyundanÇık2 : MonoBehaviour {

	public void Click() {
		Application.Quit();
	}
}
