/*
 * Base for buttons: SetText writes the label, subclasses define the click.
 */
using TMPro;
using UnityEngine;

public abstract class ButtonBase : MonoBehaviour
{
    public TextMeshProUGUI buttonText;

    public void SetText(string text)
    {
        buttonText.text = text;
    }

    public abstract void OnClicked();
}
