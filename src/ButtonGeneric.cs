using UnityEngine;

/// <summary>
/// A button: its texture, its place in percent of its parent and its ids; shown while enabled.
/// </summary>
public class ButtonGeneric : MonoBehaviour
{
    public Vector2 posPercent;
    public int id, uid;
    private Texture2D texture;

    public void SetParent(Transform _parent)
    {
        transform.parent = _parent;
    }

    public void SetPosPercent(float _x, float _y)
    {
        posPercent = new Vector2(_x, _y);
    }

    public void SetTexture(string _texturePath)
    {
        texture = Resources.Load(_texturePath) as Texture2D;
    }

    public string GetTextureName()
    {
        return texture.name;
    }

    public void SetId(int _id)
    {
        id = _id;
    }

    public void SetUid(int _uid)
    {
        uid = _uid;
    }
}
