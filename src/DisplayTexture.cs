using UnityEngine;

/// <summary>
/// A texture on screen, shown while enabled.
/// </summary>
public class DisplayTexture : MonoBehaviour
{
}
