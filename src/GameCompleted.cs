/*
 * Shows a DisplayTexture label for delayBeforeHide seconds: Awake hides it, and ShowLabel shows it
 * once and starts a coroutine that hides it again.
 */
using UnityEngine;
using System.Collections;

public class GameCompleted : MonoBehaviour 
{
    public float delayBeforeHide;
    private bool isShow;

    void Awake()
    {
        this.GetComponent<DisplayTexture>().enabled = false;
    }

    public void ShowLabel()
    {
        // Calls made while the label is up are ignored, so the timer is not restarted.
        if (!isShow)
        {
            this.GetComponent<DisplayTexture>().enabled = true;
            isShow = true;
            StartCoroutine("HideLabel");
        }
    }

    IEnumerator HideLabel()
    {
        yield return new WaitForSeconds(delayBeforeHide);
        this.GetComponent<DisplayTexture>().enabled = false;
        isShow = false;
    }
}
