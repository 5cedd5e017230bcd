using UnityEngine;
using UnityEngine.U2D;

/// <summary>
/// A sprite atlas loaded from Resources, read by sprite name.
/// </summary>
public class AtlasSprite
{
    SpriteAtlas spriteAtlas;

    public AtlasSprite(string path)
    {
        spriteAtlas = Resources.Load<SpriteAtlas>(path);
    }

    public Sprite GetSprite(string name)
    {
        return spriteAtlas.GetSprite(name);
    }
}
