/*
 * Serializable job holding a Guid and a TileLayer, each settable only within this class.
 */
using System;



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
