using UnityEngine;

public class Kay2 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // The string must match the method name. After 27 seconds the banner destroys itself.
        Invoke("kayanYazıYoket", 27);
    }
    public void kayanYazıYoket()
    {
        Destroy(this.gameObject);
    }
}
