using UnityEngine;

/// <summary>
/// Keeps the level's applause and whether an interstitial is cached, and brings back the continue
/// buttons.
/// </summary>
public class WinnerScreen : MonoBehaviour
{
    public GameObject[] buttonsToContinue;
    public int applauseIndex;
    public bool isAdReceived;

    public void SetApplause(int _applauseIndex)
    {
        applauseIndex = _applauseIndex;
    }

    public void SetAdIsReceived(bool _isAdReceived)
    {
        isAdReceived = _isAdReceived;
    }

    public void ShowButtonsToContinue()
    {
        foreach (GameObject button in buttonsToContinue)
        {
            button.GetComponent<ButtonGeneric>().enabled = true;
        }
    }
}
