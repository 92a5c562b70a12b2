using System;

using Rendario.Common.Metadata.MetadataQuantified;


using Rendario.Common.Quantities;
namespace Rendario.Applications.Perseus.Project
{
    [Serializable]
    public class AcquisitionJob : IJob
    {
        #region public properties
        public Guid Guid { get; private set;}
        public TileLayer TileLayer { get; private set;}

        #endregion
    }
}
