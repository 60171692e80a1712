using UnityEngine;

/// <summary>
/// An animated texture on screen, shown while enabled.
/// </summary>
public class DisplayTextureAnimated : MonoBehaviour
{
}
