/*
 * Declares the option enums shared by the Mesh Baker core: output target, lightmap UV2 handling,
 * validation depth, renderer type, source objects, packing algorithm and log level. It also
 * declares a progress callback type.
 */
using UnityEngine;
using DigitalOpus.MB.Core;

namespace DigitalOpus.MB.Core
{
    public enum MB2_OutputOptions { bakeIntoSceneObject, bakeMeshAssetsInPlace, bakeIntoPrefab }
    public enum MB2_LightmapOptions { preserve_current_lightmapping, ignore_UV2, copy_UV2_unchanged, generate_new_UV2_layout, copy_UV2_unchanged_to_separate_rects }
    public enum MB2_ValidationLevel { none, quick, robust }
    public enum MB_RenderType { meshRenderer, skinnedMeshRenderer }
    public enum MB_ObjsToCombineTypes { prefabOnly, sceneObjOnly, dontCare }

    public enum MB_OutputOptions { bakeIntoPrefab, bakeMeshsInPlace, bakeTextureAtlasesOnly, bakeIntoSceneObject }

    public enum MB2_PackingAlgorithmEnum { UnitysPackTextures, MeshBakerTexturePacker, MeshBakerTexturePacker_Fast};
    /// <summary>
    /// Members take values 0 to 5 in order, from none up to trace.
    /// </summary>
    public enum MB2_LogLevel { none, error, warn, info, debug, trace }

    public delegate void ProgressUpdateDelegate(string msg, float progress);
}
