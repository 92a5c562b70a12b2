using System;

namespace Rendario.Common.Metadata
{
    /// <summary>
    /// Defines the kinds of beam used to acquire an image.
    /// </summary>
    [Serializable]
    public enum BeamType
    {
        Electron = 1,
        Ion,
        Photon,
        Infrared,
        Optical,
        Unknown
    }
}
