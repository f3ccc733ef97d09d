/*
 * Launches this object along its own up axis at speed, then destroys it 1.5 seconds later.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class puanPop : MonoBehaviour
{
    public float speed;
    private Rigidbody rb;
    private void Start()
    {
        rb = GetComponent<Rigidbody>();
        rb.velocity = transform.up * speed;
        Invoke("endPop",1.5f);
    }
    public void endPop()
    {
        Destroy(gameObject);

    }
}
