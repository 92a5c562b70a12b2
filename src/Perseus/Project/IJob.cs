using System;

namespace Rendario.Applications.Perseus.Project
{
    /// <summary>
    /// Basic functions to describe a job.
    /// </summary>
    public interface IJob
    {
        /// <summary>
        /// The unique identifier for a job.
        /// </summary>
        Guid Guid { get; }
    }
}
