/*
 * Minimal job record that only supplies a display name and a Guid for the IJob contract.
 */
namespace Rendario.Applications.Perseus.Project
{
    using System;

    public class NavCamAcquisitionJob : IJob
    {
        #region IJob Members

        public string DisplayName
        {
            get;
            private set;
        }

        public Guid Guid
        {
            get;
            private set;
        }

        #endregion
    }
}
