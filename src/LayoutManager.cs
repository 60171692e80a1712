/*
 * Sizes the panels in Awake from the picture panel's height. The picture panel is made square,
 * capped at 95% of screen width, and centred. The word panel takes the same width and x, and the
 * keys panel is 1.1 times as wide, also centred.
 */
using UnityEngine;

public class LayoutManager : MonoBehaviour 
{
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
        float wPicsPanelSize;
        float hPicsPanelSize = GameObject.Find("PicsPanel").GetComponent<BackPanel>().GetPanelSize().y;
        wPicsPanelSize = hPicsPanelSize;
        // Example: a panel 1000 high on an 800-wide screen is capped to 760, so restW = 20, and
        // the keys panel is 836 wide at x = -18.
        if (wPicsPanelSize > Screen.width * 0.95f)
        {
            wPicsPanelSize = Screen.width * 0.95f;
            hPicsPanelSize = wPicsPanelSize;
        }

        float restW = (Screen.width - wPicsPanelSize) * 0.5f;

        GameObject.Find("PicsPanel").GetComponent<BackPanel>().SetPanelSize(new Vector2(wPicsPanelSize, hPicsPanelSize));
        GameObject.Find("PicsPanel").GetComponent<BackPanel>().SetPanelPosX(restW);

        GameObject.Find("WordPanel").GetComponent<BackPanel>().SetPanelSizeX(wPicsPanelSize);
        GameObject.Find("WordPanel").GetComponent<BackPanel>().SetPanelPosX(restW);

        float keyPanelSize = wPicsPanelSize * lengthRateKeysPanel;
        GameObject.Find("KeysPanel").GetComponent<BackPanel>().SetPanelSizeX(keyPanelSize);
        float kRestW = (Screen.width - keyPanelSize) * 0.5f;
        GameObject.Find("KeysPanel").GetComponent<BackPanel>().SetPanelPosX(kRestW);
    }
}
