/*
 * Button handler that deactivates the panel assigned to pnl.
 */
using UnityEngine;

public class PanelKapat : MonoBehaviour {
    public GameObject pnl;

	void Start () {

	}

	public void PanelKapa() {
		pnl.SetActive(false);
	}

	void Update () {

	}
}
