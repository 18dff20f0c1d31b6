/*
 * RSimpleResourceLoader specialised for RenderTexture assets, with no members of its own.
 */
using UnityEngine;

namespace com.bribevex.SDK
{
    public class RRenderTextureLoader : RSimpleResourceLoader<RRenderTextureLoader, RenderTexture>
    {
    }
}
