/*
 * Declares the AAMode enum: seven named modes, numbered zero through six.
 */
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public enum AAMode {
        FXAA2,
        FXAA3Console,
        FXAA1PresetA,
        FXAA1PresetB,
        NFAA,
        SSAA,
        DLAA,
    }
}
