/*
 * Holds a panel's size and position as plain fields that the setters overwrite without any check;
 * SetPanelSizeX and SetPanelPosX change only the x part.
 */
using UnityEngine;

/// <summary>
/// A panel's size and position in pixels.
/// </summary>
public class BackPanel : MonoBehaviour
{
    public Vector2 size;
    public Vector2 position;

    public Vector2 GetPanelSize()
    {
        return size;
    }

    public void SetPanelSize(Vector2 _size)
    {
        size = _size;
    }

    public void SetPanelSizeX(float _sizeX)
    {
        size.x = _sizeX;
    }

    public void SetPanelPosX(float _posX)
    {
        position.x = _posX;
    }
}
