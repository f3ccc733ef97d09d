/*
 * One letter tile. Init sets its character and label and shows it. Each Select call toggles the
 * highlight and reports to WordScramble.main, which swaps the first and second tiles picked.
 * WordScramble rewrites index every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class CharObject : MonoBehaviour {

    public char character;
    public Text text;
    public RectTransform rectTransform;
    public int index;
    public Image image;
    [Header("Appearance")]
    public Color normalColor;
    public Color selectedColor;

    bool isSelected;

    public CharObject Init(char c)
    {
        character = c;
        text.text = c.ToString();
        gameObject.SetActive(true);
        return this;
    }

    public void Select()
    {
        isSelected = !isSelected;
        image.color = isSelected ? selectedColor : normalColor;
        if (isSelected)
        {
            WordScramble.main.Select(this);
        }
        else
        {
            WordScramble.main.UnSelect();
        }
    }

}
