using UnityEngine;

/// <summary>
/// Reads the saved stars: one digit per level, levels 1 to 150.
/// </summary>
public class Achievements : MonoBehaviour
{
    private const int LEVEL_COUNT = 150;
    public string achievementsOption_Name;

    public string GetAchievementsStr()
    {
        // No level has stars before the first one is won.
        if (!PlayerPrefs.HasKey(achievementsOption_Name))
        {
            return new string('0', LEVEL_COUNT);
        }
        return PlayerPrefs.GetString(achievementsOption_Name);
    }
}
