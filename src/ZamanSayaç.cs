/*
 * Drives a Slider from WordScramble.zamansayaç each frame, starting full at time. The fill turns
 * red at 3 seconds or less and green otherwise. The WordScramble is found on the object tagged
 * Core.
 */
using UnityEngine;
using UnityEngine.UI;

public class ZamanSayaç : MonoBehaviour {

    private Slider _slider;
    public int time;
    WordScramble gameController;

    private void Awake()
    {
        gameController = GameObject.FindGameObjectWithTag("Core").GetComponent<WordScramble>();
        _slider = GetComponent<Slider>();

        _slider.maxValue = time;
        _slider.value = time;
        _slider.image.color = Color.green;
        
    }

    void Update()
    {
        _slider.value = gameController.zamansayaç;
        
            if (gameController.zamansayaç <= 3)
            {
                _slider.image.color = Color.red;
            }
            else
            {
            _slider.image.color = Color.green;
            }
        
    }

}
