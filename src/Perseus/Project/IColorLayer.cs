using Rendario.Common.Metadata;
using Rendario.Types;
using System.Collections.ObjectModel;

namespace Rendario.Applications.Perseus.Project
{
    /// <summary>
    /// Interface to denote a colored layer.
    /// </summary>
    public interface IColorLayer : ILayer
    {
        /// <summary>
        /// ObservableCollection containing color correlation data.
        /// </summary>
        ObservableCollection<ColorCorrelationData> ColorCorrelationData { get; }

        /// <summary>
        /// Indicates whether or not the image being used for this layer uses an inverted LUT.
        /// </summary>
        bool IsInverted { get; set; }
    }
}
