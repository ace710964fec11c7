/*
 * Declares three mode enums; in each, the first member is value zero and so the default.
 */
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public enum TweakMode34
    {
        Basic,
        Complex
    }

    public enum HDRBloomMode
    {
        Auto,
        On,
        Off
    }

    public enum BloomScreenBlendMode
    {
        Screen,
        Add
    }
}
