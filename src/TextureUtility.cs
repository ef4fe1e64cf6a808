using UnityEngine;

public static class TextureUtility
{
    /// <summary>
    /// A download that is not a readable image still gives a texture: the 8x8 error texture.
    /// </summary>
    public static bool IsInvalidWWWTexture(Texture2D texture)
    {
        return texture.width == 8 && texture.height == 8;
    }
}
