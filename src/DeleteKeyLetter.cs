using UnityEngine;

/// <summary>
/// Keeps the level's keyboard letters for the delete-letter key.
/// </summary>
public class DeleteKeyLetter : MonoBehaviour
{
    public string keys;

    public void SetKeys(string _keys)
    {
        keys = _keys;
    }
}
