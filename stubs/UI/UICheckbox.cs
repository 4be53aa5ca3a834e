// Stand-in for the UI toolkit's checkbox: a click toggles it and sends functionName with the new
// value to eventReceiver. Nothing is drawn.
using UnityEngine;

public class UICheckbox : MonoBehaviour
{
    public bool isChecked;
    public GameObject eventReceiver;
    public string functionName;

    void OnClick()
    {
        isChecked = !isChecked;
        eventReceiver.SendMessage(functionName, isChecked);
    }
}
