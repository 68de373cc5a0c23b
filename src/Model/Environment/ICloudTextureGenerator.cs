/*
 * Generates a cloud texture from an integer size and a float density.
 */
using UnityEngine;

namespace Planet.Model.Environment
{
    public interface ICloudTextureGenerator
    {
        Texture2D GenerateTexture(int size, float density);
    }
}
