using UnityEngine;

/// <summary>
/// Shows a number: the level or the coins.
/// </summary>
public class DrawNumber : MonoBehaviour
{
    public int value;

    public void DrawValue(int _value)
    {
        value = _value;
    }
}
