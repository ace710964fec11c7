/*
 * Declares LensflareStyle34 with three styles numbered zero to two; Ghosting is the default.
 */
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public enum LensflareStyle34
    {
        Ghosting,
        Anamorphic,
        Combined
    }
}
