/*
 * Reads a PerseusProject from a file with DataContractSerializer. The thread's culture is set to
 * invariant during the read so that culture-dependent text parses the same way on every machine,
 * and the previous culture is restored in a finally block even when the read fails.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Threading;

using Rendario.Applications.Perseus.Project;

namespace Rendario.Applications.Perseus.Import_2_0_26
{
    public class ProjectImporter
    {
        public static PerseusProject Read(string projectPath)
        {
            // Saves the caller's culture so that the finally block can put it back.
            var ci = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
            try
            {
                // Arguments in order: no known types, no item limit (Int32.MaxValue), no ignoring
                // of extension data, preserved object references, and no surrogate. With
                // references preserved, the file can express shared objects through ids.
                var serializer = new DataContractSerializer(typeof(PerseusProject),
                                                            null,
                                                            Int32.MaxValue,
                                                            false,
                                                            true,
                                                            null);

                using (var fileStream = new FileStream(projectPath, FileMode.Open, FileAccess.Read))
                {
                    var project = (PerseusProject)serializer.ReadObject(fileStream);
                    fileStream.Close();

                    return project;
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = ci;
            }
        }
    }
}
