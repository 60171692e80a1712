using UnityEngine;

/// <summary>
/// Counts the level's bonus time down to 0 while the bonus flag is on.
/// </summary>
public class Bonus : MonoBehaviour
{
    public string bonusOnOption_Name;
    public float bonusTime = 60f;
    public float timeLeft;

    void Awake()
    {
        // A first start creates the flag switched on, so the level loader can save it.
        if (!PlayerPrefs.HasKey(bonusOnOption_Name))
        {
            PlayerPrefs.SetInt(bonusOnOption_Name, 1);
            PlayerPrefs.Save();
        }
    }

    public void StartCountdown()
    {
        timeLeft = bonusTime;
    }

    void Update()
    {
        if (PlayerPrefs.GetInt(bonusOnOption_Name) == 1)
        {
            timeLeft = Mathf.Max(timeLeft - Time.deltaTime, 0f);
        }
    }
}
