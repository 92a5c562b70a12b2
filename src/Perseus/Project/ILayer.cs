using System;
using System.Collections.Generic;

namespace Rendario.Applications.Perseus.Project
{
    /// <summary>
    /// Basic properties shared by all layers.
    /// </summary>
    public interface ILayer
    {
        /// <summary>
        /// Guid that uniquely identifies a layer.
        /// </summary>
        Guid Guid { get; }

        /// <summary>
        /// Name used when displaying things in the UI.
        /// </summary>
        string DisplayName { get; set; }

        /// <summary>
        /// Opacity used when combining multiple layers together.
        /// </summary>
        double Opacity { get; set; }

        /// <summary>
        /// Indicates whether the layer is visible.
        /// </summary>
        bool Visible { get; set; }

        /// <summary>
        /// Indicates whether the layer is selected in the UI.
        /// </summary>
        bool IsSelected { get; set; }

        /// <summary>
        /// Indicates whether the layer is expanded in the UI.
        /// </summary>
        bool IsExpanded { get; set; }
    }

    /// <summary>
    /// IVisibleLayer interface to denote layers in blending.
    /// </summary>
    public interface IVisibleLayer : IColorLayer, ILayer
    {
        /// <summary>
        /// The transforms applied to this layer.
        /// </summary>
        IList<TransformData> TransformHistory { get; }
    }
}
