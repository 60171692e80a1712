using UnityEngine;

/// <summary>
/// Sizes the picture, word and key panels from the picture panel height, centred horizontally.
/// </summary>
public class LayoutManager : MonoBehaviour 
{
    /// <summary>
    /// Key panel is 10 percent wider than the picture panel.
    /// </summary>
    private float lengthRateKeysPanel = 1.1f; //(picsPanel - keyPanel)
	void Awake () 
    {
        CalcPicsPanelSize();
	}
    void Update()
    {
    }
    private void CalcPicsPanelSize()
    {
        float hPicsPanelSize;
        float wPicsPanelSize = GameObject.Find("PicsPanel").GetComponent<BackPanel>().GetPanelSize().y;
        hPicsPanelSize = wPicsPanelSize;
        // Square picture panel capped at 95 percent of screen width; at 1000 px width the side
        // becomes 950 and the margin each side 25.
        if (hPicsPanelSize > Screen.width * 0.95f)
        {
            hPicsPanelSize = Screen.width * 0.95f;
            wPicsPanelSize = hPicsPanelSize;
        }

        float restW = (Screen.width - hPicsPanelSize) * 0.5f;

        GameObject.Find("PicsPanel").GetComponent<BackPanel>().SetPanelSize(new Vector2(hPicsPanelSize, wPicsPanelSize));
        GameObject.Find("PicsPanel").GetComponent<BackPanel>().SetPanelPosX(restW);

        GameObject.Find("WordPanel").GetComponent<BackPanel>().SetPanelSizeX(hPicsPanelSize);
        GameObject.Find("WordPanel").GetComponent<BackPanel>().SetPanelPosX(restW);

        float keyPanelSize = hPicsPanelSize * lengthRateKeysPanel;
        GameObject.Find("KeysPanel").GetComponent<BackPanel>().SetPanelSizeX(keyPanelSize);
        // Centres the key panel; if it is wider than the screen this offset goes negative.
        float kRestW = (Screen.width - keyPanelSize) * 0.5f;
        GameObject.Find("KeysPanel").GetComponent<BackPanel>().SetPanelPosX(kRestW);
    }
}
