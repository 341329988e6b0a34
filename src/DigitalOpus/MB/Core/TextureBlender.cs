/*
 * Defines what a texture combiner needs from a handler for non-standard shaders. An implementation
 * claims a shader by name and is prepared with the source material before tinting. It then
 * recolours each pixel, compares and copies non-texture properties when materials merge, and
 * supplies a colour for a property that has no texture.
 */
using UnityEngine;

namespace DigitalOpus.MB.Core
{
    /** 
     * Interface of class that the texture combiner can use to combine non-standard shaders.
     */
    public interface TextureBlender
    {
        /**
         *Does this blender support the named shader.
         */
        bool DoesShaderNameMatch(string shaderName);

        /** 
         *Called after a copy of source material has been made but before it has been rendered to
         *combine textures and other material properties it is ready to have the target textures
         *rendered to it.
         */
        void OnBeforeTintTexture(Material sourceMat, string shaderTexturePropertyName);

        /**
         * Called for each pixel in each texture to combine the colors.
         * @param pixelColor the color from the texture set on the source material
         */
        Color OnBlendTexturePixel(string shaderPropertyName, Color pixelColor);

        /**
         * Called to test non-texture properties for equality
         */
        bool NonTexturePropertiesAreEqual(Material a, Material b);

        /**
         * The set of non texture properties that need to be equal to merge material should be returned by
         *getNonTexturePropertyNames, but it is possible that some properties cannot be compared here.
         *This function lets these properties be set on the resultMat material.
         */
        void SetNonTexturePropertyValuesOnResultMaterial(Material resultMaterial);
        /// <summary>
        /// Returns the colour to use for texPropertyName when material m has no texture assigned to
        /// that property.
        /// </summary>
        Color GetColorIfNoTexture(Material m, ShaderTextureProperty texPropertyName);
    }
}
