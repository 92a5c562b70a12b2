namespace Rendario.Applications.Perseus.MicroscopeManager.La
{
    /// <summary>
    /// Enumerates z stack modes.
    /// </summary>
    public enum ZStackOption
    {
        None,
        Relative,
        Absolute
    }

    /// <summary>
    /// Enumerates spacing options.
    /// </summary>
    public enum SpacingOption
    {
        Auto,

        UserDefined
    }

    /// <summary>
    /// Define the possible options for when to run an autofocus operation for a layer.
    /// </summary>
    public enum LaFocusOption
    {
        None,
        AutoFocus,
        Interpolated,
        Fixed
    }
}
