using System;

namespace Rendario.Applications.SAL
{
    /// <summary>
    /// An enumeration designating valid Electron Beam Lens modes.
    /// </summary>
    [Serializable]
    public enum ElectronBeamLensMode
    {
        /// <summary>
        /// In FieldFree mode, the effect of the final lens is to create a field-free region
        /// at the sample site
        /// </summary>
        FieldFree,

        /// <summary>
        /// In Immersion mode, the final lens is operated to create a high magnetic field at
        /// the sample site.
        /// </summary>
        Immersion,

        /// <summary>
        /// In EDX mode, the final lens is operated to create a substantial downstream electric
        /// field to support EDX performance.
        /// </summary>
        EDX,

        /// <summary>
        /// In Intermediate mode, between FieldFree and Immersion.
        /// </summary>
        Intermediate,

        /// <summary>
        /// In Electron Tunnel mode, between Cathode and the final aperture.
        /// </summary>
        Cathode,

        /// <summary>
        /// In a mode between Intermediate and Immersion useful for FIB
        /// </summary>
        FIBImmersion
    }
}
