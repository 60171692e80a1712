using UnityEngine;

/// <summary>
/// Holds the level's four pictures.
/// </summary>
public class Pics : MonoBehaviour
{
    public Texture2D[] pictures = new Texture2D[4];

    public void SetPicture(int _index, string _picName)
    {
        pictures[_index] = Resources.Load(_picName) as Texture2D;
    }
}
