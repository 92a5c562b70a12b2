/*
 * Reads a holder definition and a saved project, and prints what the library made of them.
 * Usage: OpenProject.exe HOLDER.xml PROJECT.xml
 */
using System;
using System.Globalization;
using System.Linq;
using System.Xml;
using Rendario.Applications.Perseus.HolderManager;
using Rendario.Applications.Perseus.Import_2_0_26;
using Rendario.Applications.Perseus.Project;
using Rendario.Types;

namespace OpenProject
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Anything other than exactly two arguments prints the usage and exits with 2, which
            // keeps it apart from exit code 1 for a failure while reading or printing.
            if (args.Length != 2)
            {
                Console.Error.WriteLine("Usage: OpenProject.exe HOLDER.xml PROJECT.xml");
                return 2;
            }

            try
            {
                // The holder is loaded as an XmlDocument and only its root element goes to
                // HolderDefinition, while the project is read by ProjectImporter straight from its
                // path.
                var document = new XmlDocument();
                document.Load(args[0]);
                // The holder is printed before the project is read, so a broken project file still
                // shows the holder's output first.
                PrintHolder(new HolderDefinition(document.DocumentElement));
                PrintProject(ProjectImporter.Read(args[1]));
                return 0;
            }
            catch (Exception error)
            {
                // Any exception from reading or printing ends up here, and only its message
                // reaches standard error.
                Console.Error.WriteLine(error.Message);
                return 1;
            }
        }

        private static void PrintHolder(HolderDefinition holder)
        {
            Console.WriteLine("Holder: {0}, saved {1:yyyy-MM-dd HH:mm:ss}", holder, holder.TimeStamp);
            foreach (var fiducial in holder.FiducialDefinitions)
            {
                // A fiducial may have no reference image, and then the reference-image suffix is
                // left out.
                var image = fiducial.XtSalReferenceImage;
                Console.WriteLine("  Fiducial {0} at {1}{2}", fiducial.Name, Millimeters(fiducial.Location),
                    image == null ? string.Empty : ", reference image " + image.FilePath);
            }

            foreach (var area in holder.SampleAreaDefinitons)
                Console.WriteLine("  Sample area {0} at {1}", area.Name, Millimeters(area.Location));
        }

        private static void PrintProject(PerseusProject project)
        {
            Console.WriteLine("Project: {0}", project.DisplayName);
            foreach (var group in project.LayerGroups)
            {
                Console.WriteLine("  {0} {1}", group.GetType().Name, group.DisplayName);
                foreach (var layer in group.Layers)
                {
                    Console.WriteLine("    {0} {1}", layer.GetType().Name, layer.DisplayName);
                    // Only tile layers print tile details; every other layer prints just its type
                    // and name.
                    var tiles = layer as TileLayer;
                    if (tiles == null)
                        continue;

                    // TileVfw is a Length in meters, so multiplying by 1e6 gives micrometers, for
                    // example 5e-5 m prints as 50.
                    Console.WriteLine("      {0} x {1} tiles, tile VFW {2} um", tiles.Columns, tiles.Rows,
                        Format(tiles.TileVfw.Value * 1e6));
                    // Rows form the outer loop and columns the inner one, but each line shows the
                    // position as [column, row], matching the Tiles[column, row] indexing.
                    for (int row = 0; row < tiles.Rows; row++)
                        for (int column = 0; column < tiles.Columns; column++)
                            Console.WriteLine("      [{0}, {1}] {2}", column, row,
                                tiles.Tiles[column, row].GetImageFilename(0, 0));

                    var elements = tiles.TransformHistory.Aggregate().Elements;
                    Console.WriteLine("      transform [{0}]", string.Join(" ", elements.Select(e => Format(e))));
                }
            }
        }

        private static string Millimeters(PointLength point)
        {
            // Point coordinates are Lengths in meters, and multiplying by 1e3 gives millimeters,
            // so an X of -0.0025 m prints as -2.5 mm.
            return string.Format("({0} mm, {1} mm)", Format(point.X.Value * 1e3), Format(point.Y.Value * 1e3));
        }

        private static string Format(double value)
        {
            // The number keeps at most three decimals and drops trailing zeros (1.23456 gives
            // 1.235, 2.0 gives 2), and the invariant culture always writes a point as the decimal
            // separator.
            return value.ToString("0.###", CultureInfo.InvariantCulture);
        }
    }
}
