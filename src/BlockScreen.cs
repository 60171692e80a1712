using UnityEngine;

/// <summary>
/// A layer over the board that takes all input while enabled.
/// </summary>
public class BlockScreen : MonoBehaviour
{
}
