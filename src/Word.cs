using UnityEngine;

/// <summary>
/// Holds the level's word, upper-case, for its letter slots.
/// </summary>
public class Word : MonoBehaviour
{
    public string word;

    public void SetWord(string _word)
    {
        word = _word.ToUpper();
    }
}
