using UnityEngine;

/// <summary>
/// Counts the clicks through ads that leave the app.
/// </summary>
public class Protect : MonoBehaviour
{
    public int clickCount;

    public void ObserveClick()
    {
        clickCount++;
    }
}
