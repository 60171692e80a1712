/*
 * Builds a two-row on-screen keyboard of fourteen prefab buttons. Each row holds six letter
 * buttons plus an action button at its end: open-letter on the first row, delete-letter on the
 * second. Start must run before SetKeys, which textures the letter buttons from a level's letter
 * string and passes that string on to DeleteKeyLetter. Each letter button's texture name is what
 * GetButtonLetter returns and what RemoveKeyLetter compares against.
 */
using UnityEngine;

public class Keyboard : MonoBehaviour 
{
    /// <summary>
    /// Total button count; the two action buttons get ids 14 and 15, while the letter buttons get
    /// uids 0 to 11.
    /// </summary>
    private const int KEY_COUNT = 14;
    private const int OPEN_LETTER_BTN_ID = 14;
    private const int DELETE_LETTER_BTN_ID = 15;

    public string openLetterTex_Name, deleteLetterTex_Name;
	public GameObject keyLetterPrefab;
	private GameObject[] keyButton, keyLetter;
	private GameObject keyDeleteLetter, keyOpenLetter;
    private string keys;
    private string resourceFolder = "Keys"; 
	private int length;
    public int percentHorizontal_1row = 24;
    public int percentHorizontal_2row = 76;
	
	void Start () 
	{
		length = KEY_COUNT;
		PositioningKeyLetters();
    }

    public void SetKeys(string _keys)
    {
        //Enable all buttons
        for (int i = 0; i < keyLetter.Length; i++)
        {
            keyLetter[i].GetComponent<DisplayTexture>().enabled = true;
        }
        // Upper-cased so each path reads Keys/ plus a capital letter; the string needs at least
        // twelve characters, one per letter button.
        keys = _keys.ToUpper();
        SetTextureKeyLetters();
        this.GetComponent<DeleteKeyLetter>().SetKeys(keys);
    }
	
	private void PositioningKeyLetters()
	{
		keyButton = new GameObject[length];
        // Twelve letter slots. Buttons 0 to 5 fill slots 0 to 5, and buttons 7 to 12 shift down
        // one to slots 6 to 11, which skips action buttons 6 and 13.
        keyLetter = new GameObject[12];
		
		for(int i = 0; i < length; i++)
		{
			keyButton[i] = Instantiate(keyLetterPrefab, Vector3.zero, Quaternion.identity) as GameObject;
            keyButton[i].GetComponent<ButtonGeneric>().SetParent(this.transform);
          	
			float py = 0.0f;
			int offsetStepHor = 0;
            
			if(i < 7)
			{
                py = percentHorizontal_1row;
                offsetStepHor = 0; 
				if(i < 6)
				{
					keyLetter[i] = keyButton[i];
				}
			}
			else
			{
                py = percentHorizontal_2row;
				offsetStepHor = 7;
                if(i < 13)
				{
					keyLetter[i - 1] = keyButton[i];
				}
			}
			// X is a screen percentage in eighths: button 0 gives (0 + 1) / 8 * 100 = 12.5, and
			// button 6 gives 87.5. Button 7, with offset 7, starts the second row again at 12.5.
			keyButton[i].GetComponent<ButtonGeneric>().SetPosPercent((i - offsetStepHor + 1f) /8f * 100f, py);
		}
		
		keyOpenLetter = keyButton[6];
		keyOpenLetter.GetComponent<ButtonGeneric>().SetTexture(openLetterTex_Name);
        keyOpenLetter.GetComponent<ButtonGeneric>().SetId(OPEN_LETTER_BTN_ID);
		
		keyDeleteLetter = keyButton[13];
        keyDeleteLetter.GetComponent<ButtonGeneric>().SetTexture(deleteLetterTex_Name);
        keyDeleteLetter.GetComponent<ButtonGeneric>().SetId(DELETE_LETTER_BTN_ID);
	}

    public string GetButtonLetter(int index)
    {
        return keyLetter[index].GetComponent<ButtonGeneric>().GetTextureName();
    }

    public void ShowBtn(int index, bool isShow)
    {
        // A negative index is ignored, so -1 leaves every button unchanged.
        if (index > -1)
        {
            keyLetter[index].GetComponent<ButtonGeneric>().enabled = isShow;
        }
    }

	private void SetTextureKeyLetters()
	{
		for(int i = 0; i < 12; i++)
		{
			// Each character becomes a Resources path such as Keys/A, and the uid records the slot
			// index.
			keyLetter[i].GetComponent<ButtonGeneric>().SetTexture(resourceFolder + "/" + keys[i]);
            keyLetter[i].GetComponent<ButtonGeneric>().SetUid(i);
		}
	}

    public void RemoveKeyLetter(string keyForDelete)
    {      
        for (int i = 0; i < 12; i++)
	    {
            // Disables only the first matching button still shown, so duplicate letters are
            // removed one at a time.
            if (keyLetter[i].GetComponent<ButtonGeneric>().enabled && keyLetter[i].GetComponent<ButtonGeneric>().GetTextureName().Equals(keyForDelete))
            {
                keyLetter[i].GetComponent<ButtonGeneric>().enabled = false;
                break;
            }
	    }
    }

}
