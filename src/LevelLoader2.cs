/*
 * Picks and loads the current level from an XML resource. It pushes the level's word, letters,
 * sound index and four pictures into the scene panels, then saves the level number. Start reads
 * the saved level, starting at 1 on the first run, plus the achievements string, then calls
 * LoadLevel. Before the game is completed, LoadLevelIterator moves forward, wrapping from 150 to
 * 1, to the first level not marked complete. After completion, the saved level loads directly,
 * except on the one call where the winner-screen flag is 1. Each successful load starts the Bonus
 * countdown.
 */
using UnityEngine;
using System.Xml;
using System.IO;

public class LevelLoader2 : MonoBehaviour 
{
    public string file_Name;
    public string levelNumOption_Name;
    public string completedOption_Name;
    public string showWinnerScreenOption_Name;
    public string bonusOnOption_Name;
    private int levelNum;
    private string letters;
    private string word;
    private string[] pics;
    private int applauseIndex;
    private string achievementsStr;
    /// <summary>
    /// Created by OpenXmlFile and read by LevelLoad.
    /// </summary>
    private XmlTextReader _reader;
   
	void Start()
    {
        // Four entries, matching the pic1 to pic4 attributes.
        pics = new string[4];
        // A first start creates the level key at level 1, so progress is saved from then on.
        if (!PlayerPrefs.HasKey(levelNumOption_Name))
        {
            PlayerPrefs.SetInt(levelNumOption_Name, 1);
        }
        if (PlayerPrefs.HasKey(levelNumOption_Name))
        {
            levelNum = PlayerPrefs.GetInt(levelNumOption_Name);
        }
        LoadAchievements();
		LoadLevel();
	}

    private void LoadAchievements()
    {
        achievementsStr = GameObject.Find("WinnerScreen").GetComponent<Achievements>().GetAchievementsStr();
    }

	public void LoadLevel()
	{
        if (!IsGameCompleted())
        {
            // Read again on each load, so stars earned since the last load change which levels are
            // passed over.
            LoadAchievements();
            LoadLevelIterator();
        }
        else
        {
            if (PlayerPrefs.HasKey(showWinnerScreenOption_Name) && PlayerPrefs.GetInt(showWinnerScreenOption_Name) == 1)
            {
                GameObject.Find("GameOverScreen").GetComponent<GameOver>().ShowGameOverScreen();
                // Storing 2 makes later calls skip this branch and load the saved level, so the
                // game-over screen appears only once.
                PlayerPrefs.SetInt(showWinnerScreenOption_Name, 2);
                PlayerPrefs.Save();
            }
            else
            {
                if (LevelLoad(levelNum))
                {
                    GameObject.Find("Bonus").GetComponent<Bonus>().StartCountdown();
                    // Progress is written only when the key exists; Start creates it.
                    if (PlayerPrefs.HasKey(levelNumOption_Name))
                    {
                        PlayerPrefs.SetInt(levelNumOption_Name, levelNum);
                        PlayerPrefs.Save();
                    }
                }
            }
        }
	}

    private void LoadLevelIterator()
    {
        if (LevelNotCompleted())
        {
            if (LevelLoad(levelNum))
            {
                GameObject.Find("Bonus").GetComponent<Bonus>().StartCountdown();
                if (PlayerPrefs.HasKey(levelNumOption_Name))
                {
                    PlayerPrefs.SetInt(levelNumOption_Name, levelNum);
                    PlayerPrefs.Save();
                }
            }
            else
            {
                GameObject.Find("GameOverScreen").GetComponent<GameOver>().ShowGameOverScreen();
            }
        }
        else
        {
            levelNum++;
            // Levels run from 1 to 150: 150 + 1 = 151 wraps to 1.
            if (levelNum == 151)
            {
                levelNum = 1;
            }
            // Recurses once per completed level: with levels 3 to 5 done and level 3 current, the
            // calls move on to level 6.
            LoadLevelIterator();
        }
    }

    private bool LevelNotCompleted()
    {
 
        bool isNotCompletedLevel = false;
        // Level 1 reads the first character. The lookup throws if the string is shorter than
        // levelNum, and int.Parse throws on a non-digit.
        int numStar = int.Parse(achievementsStr[levelNum - 1] + string.Empty);
        // Digits 0 and 6 both count as not completed; any other digit means completed. 0 sets the
        // bonus option to 1 and 6 sets it to 0, each only if that key already exists.
        if (numStar == 0)
        {
            if (PlayerPrefs.HasKey(bonusOnOption_Name))
            {
                PlayerPrefs.SetInt(bonusOnOption_Name, 1);
                PlayerPrefs.Save();
            }
            isNotCompletedLevel = true;
        }
        else if (numStar == 6)
        {
            if (PlayerPrefs.HasKey(bonusOnOption_Name))
            {
                PlayerPrefs.SetInt(bonusOnOption_Name, 0);
                PlayerPrefs.Save();
            }
            isNotCompletedLevel = true;
        }

        return isNotCompletedLevel;
    }

    private bool IsGameCompleted()
    {
        bool isCompleted = false;
        // A missing key leaves -1, so only a stored 1 returns true.
        int value = -1;
        if (PlayerPrefs.HasKey(completedOption_Name))
        {
            value = PlayerPrefs.GetInt(completedOption_Name);
        }

        if (value == 0) 
        {
            isCompleted = false;
        }
        else if (value == 1) 
        {
            isCompleted = true;
        }
        
        return isCompleted;
    }
	
	private bool LevelLoad(int _levelNum)
	{
        bool isLoad = false;
        
        if (OpenXmlFile())
        {
            while (_reader.Read())
            {
                if (_reader.IsStartElement("Level"))
                {
                    // Reads forward until a Level element with this index appears; if none does,
                    // the loop reaches the end and false is returned.
                    if (int.Parse(_reader.GetAttribute("index")) == _levelNum)
                    {
                        levelNum = _levelNum;
                        GameObject.Find("DrawWindowLevel").GetComponent<DrawNumber>().DrawValue(levelNum);
                        word = _reader.GetAttribute("word");
                        GameObject.Find("WordPanel").GetComponent<Word>().SetWord(word);
                        letters = _reader.GetAttribute("letr");
                        GameObject.Find("KeysPanel").GetComponent<Keyboard>().SetKeys(letters);
                        applauseIndex = int.Parse(_reader.GetAttribute("sound"));
                        GameObject.Find("WinnerScreen").GetComponent<WinnerScreen>().SetApplause(applauseIndex);

                        for (int i = 0; i < pics.Length; i++)
                        {
                            pics[i] = _reader.GetAttribute("pic" + (i + 1));
                            GameObject.Find("PicsPanel").GetComponent<Pics>().SetPicture(i, pics[i]);
                        }

                        isLoad = true;

                        // Frees assets left unreferenced once the new textures replace the
                        // previous level's.
                        Resources.UnloadUnusedAssets();

                        return isLoad;
                    }
                }
            }
            _reader.Close();
        }
        else
        {
            Debug.Log("Error IO, xml file not open");
        }

        
        return isLoad;
	}

    private bool OpenXmlFile()
    {
        bool isOpen = false;

        // file_Name must be a Resources path to a TextAsset, given without its extension.
        if (!file_Name.Equals(string.Empty))
        {
            TextAsset txtAsset = Resources.Load(file_Name) as TextAsset;
            if (txtAsset)
            {
                _reader = new XmlTextReader(new StringReader(txtAsset.text));
                // A null resolver keeps the reader from fetching external DTDs or entities.
                _reader.XmlResolver = null;
                isOpen = true;
            }
            else
            {
                Debug.Log(file_Name + " is not correct name for xml file");
            }

        }
        else
        {
            Debug.Log("File not exist");
        }   
        
        return isOpen;
    }

	public int GetLevelNum()
	{
		return levelNum;
	}

    /// <summary>
    /// Advances and saves with the same 150-to-1 wrap but loads nothing; loading is left to a later
    /// LoadLevel call.
    /// </summary>
    public void SetNextLevel()
    {
        levelNum++;
        if (levelNum == 151)
        {
            levelNum = 1;
        }

        if (PlayerPrefs.HasKey(levelNumOption_Name))
        {
            PlayerPrefs.SetInt(levelNumOption_Name, levelNum);
            PlayerPrefs.Save();
        }
    }
}
