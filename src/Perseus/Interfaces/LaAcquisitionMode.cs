namespace Rendario.Applications.Perseus.Interfaces
{
    /// <summary>
    /// Defines options for RENDARIO::Common::Metadata::ImageMetadata::AcquisitionMode
    /// </summary>
    public enum LaAcquisitionMode
    {
        Widefield,
        StructuredIllumination,
        SpinningDisk
    }
}
