/*
 * Job record for acquiring holder fiducials. It carries the marks to visit, the microscope
 * platform, the beam type, the horizontal field width, the stage position and extra named
 * parameters, plus an identity and a display name for job lists.
 */
using Rendario.Applications.SAL;
using System.Collections.Generic;
using Rendario.Common.Metadata;
using System;

using Rendario.Types;

namespace Rendario.Applications.Perseus.Project
{
    [Serializable]
    public class HolderFiducialAcquireJob : IJob
    {
        public HolderFiducialAcquireJob(List<FiducialInfo> fiducialList, MicroscopePlatform platform, BeamType? beamType, Length hfw, Position stagePosition, Dictionary<string, object> additionalParameters)
        {
            MicroscopePlatform = platform;
            // Each construction gets a fresh Guid, so two jobs built from equal inputs are still
            // distinct.
            Guid = Guid.NewGuid();
            DisplayName = "Fiducial acquisition";
            // A null beam type falls back to the electron beam.
            BeamType = beamType.HasValue ? beamType.Value : BeamType.Electron;
            Hfw = hfw;
            StagePostion = stagePosition;
            // The dictionary and the list are reference types stored as given, so later changes by
            // the caller show through this job.
            AdditionalParameters = additionalParameters;
            FiducialList = fiducialList;
        }

        public Dictionary<string, object> AdditionalParameters
        {
            get;
            private set;
        }

        public MicroscopePlatform MicroscopePlatform
        {
            get;
            private set;
        }

        public BeamType BeamType
        {
            get;
            private set;
        }

        public Length Hfw
        {
            get;
            private set;
        }

        public Position StagePostion
        {
            get;
            private set;
        }

        public List<FiducialInfo> FiducialList
        {
            get;
            private set;
        }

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
    }
}
