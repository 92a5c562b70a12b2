namespace Rendario.Applications.Perseus.Project
{
    /// <summary>
    /// Defines the microscope architecture platform.
    /// </summary>
    public enum MicroscopePlatform
    {
        /// <summary>
        /// Indicates that the Till LA microscope manager plugin is being used.
        /// </summary>
        TillLa,

        /// <summary>
        /// Indicates that the XT SAL microscope manager plugin is being used.
        /// </summary>
        XtSal,

        /// <summary>
        /// Indicates that the Offline microscope manager plugin is being used.
        /// </summary>
        Offline
    }

    /// <summary>
    /// An enumerated type specifying the working distance behaviors for a collection.
    /// </summary>
    public enum WorkingDistanceOption
    {
        /// <summary>
        /// Indicates that no change to working distance is desired.
        /// </summary>
        None,

        /// <summary>
        /// Indicates that the working distance will stay fixed from the start to the end of the entire acquisition.
        /// </summary>
        Fixed,

        /// <summary>
        /// Indicates that the working distance will be interpolated over the entire acquisition.
        /// </summary>
        Interpolated,

        /// <summary>
        /// Indicates that the working distance will be set for each layer independent of the other layers.
        /// </summary>
        AutoFocus
    }
}
