/*
 * Image layer types share a stage position, a horizontal field width and an alignment flag through
 * ImageLayerBase. The derived layers add file references and, for large and pyramid images, a
 * vertical field width. All are Serializable, so they persist with the project.
 */
using Rendario.Applications.SAL;
using Rendario.Types;
using System;


namespace Rendario.Applications.Perseus.Project
{
    [Serializable]
    public abstract class ImageLayerBase : VisibleLayerBase
    {
        private bool isAligned;

        public Position StagePosition { get; set; }
        public Length HorizontalFieldWidth { get; set; }

        /// <summary>
        /// Plain flag with no side effects; setting it does not move or redraw anything here.
        /// </summary>
        public bool IsAligned
        {
            get { return isAligned; }
            set { isAligned = value; }
        }
    }

    /// <summary>
    /// Sealed single-image layer; its Filename can only be set from inside the class.
    /// </summary>
    [Serializable]
    public sealed class ImageLayer : ImageLayerBase, IDisposable
    {
        #region IDisposable Members

        public string Filename { get; private set; }

        public void Dispose()
        {
        }
        #endregion
    }
    #region LargeImageLayer

    /// <summary>
    /// Keeps both the relative Filename and a FullPath; both have private setters.
    /// </summary>
    [Serializable]
    public class LargeImageLayer : ImageLayerBase
    {
        /// <summary>
        /// Gets the full relative filename of the image file.
        /// </summary>
        public string Filename { get; private set; }

        /// <summary>
        /// Gets the full path of the image file.
        /// </summary>
        public string FullPath { get; private set; }

        /// <summary>
        /// Gets the vertical field of the image (in meters)
        /// </summary>
        public Length VerticalFieldWidth { get; private set; }
    }
    /// <summary>
    /// Unlike LargeImageLayer, its filename and vertical width are publicly settable, so callers
    /// can point it at a different pyramid file after creation.
    /// </summary>
    [Serializable]
    public class ImagePyramidLayer : ImageLayerBase
    {
        private string filename;
        /// <summary>
        /// Gets the vertical field of the image (in meters)
        /// </summary>
        public Length VerticalFieldWidth
        {
            get;
            set;
        }
        /// <summary>
        /// Gets the full relative filename of the image pyramid database file.
        /// </summary>
        public string Filename
        {
            get
            {
                return filename;
            }

            set
            {
                filename = value;
            }
        }
	}
    #endregion
}
