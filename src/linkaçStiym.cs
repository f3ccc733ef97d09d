/*
 * Opens a fixed store web page in the browser from OnClick.
 */
using UnityEngine;

public class linkaçStiym : MonoBehaviour {

    private void OnClick()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=ExampleDeveloper");
    }
}
