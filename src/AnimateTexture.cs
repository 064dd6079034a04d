/*
 * Plays a sprite-sheet animation on this object's material. Each frame it turns elapsed time into
 * a tile index, wraps that index over the tile grid, and scales and offsets the main texture so
 * only that tile shows.
 */
using System;
using UnityEngine;

[Serializable]
public class AnimateTexture : MonoBehaviour
{
    public int uvAnimationTileX;
    public int uvAnimationTileY;
    public float framesPerSecond;

    public AnimateTexture()
    {
        uvAnimationTileX = 24;
        uvAnimationTileY = 1;
        framesPerSecond = 10f;
    }

    public virtual void Update()
    {
        int num1 = (int) ((double) Time.time * (double) framesPerSecond);
        int num2 = num1 % (uvAnimationTileX * uvAnimationTileY);
        Vector2 vector2_1 = new Vector2(1f / uvAnimationTileX, 1f / uvAnimationTileY);
        // Rows are counted down from the top. With the defaults at 3.5 s: 35 % 24 = 11, so the
        // scale is (1/24, 1) and the offset is (11/24, 0).
        Vector2 vector2_2 = new Vector2((num2 % uvAnimationTileX) * vector2_1.x, 1f - vector2_1.y - (num2 / uvAnimationTileX) * vector2_1.y);
        this.renderer.material.SetTextureOffset("_MainTex", vector2_2);
        this.renderer.material.SetTextureScale("_MainTex", vector2_1);
    }
}
