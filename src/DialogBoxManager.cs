using UnityEngine;

/// <summary>
/// Shows a dialog by its name.
/// </summary>
public class DialogBoxManager : MonoBehaviour
{
    public GameObject[] dialogs;

    public void ShowDialog(string _dialogName)
    {
        foreach (GameObject dialog in dialogs)
        {
            if (dialog.name.Equals(_dialogName))
            {
                dialog.GetComponent<DisplayTexture>().enabled = true;
            }
        }
    }
}
