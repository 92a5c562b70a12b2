/*
 * Copies a Position axis by axis, taking only the axes the source has set, and can optionally drop
 * tilt or Z.
 */
using Rendario.Applications.SAL;

namespace Rendario.Applications.Perseus.Project
{
	public static class PositionExtensionMethods
	{
		public static Position Copy(this Position source)
		{
			// Full copy: both tilt axes and Z are kept.
			return source.Copy(false, false);
		}

		public static Position Copy(this Position source, bool ignoreTilt, bool ignoreZ)
		{
			var p = new Position();

			// Both tilt axes are skipped together when ignoreTilt is set, while R, X and Y are
			// copied whenever present.
			if (source.HasAT && !ignoreTilt) { p.AT = source.AT; }
			if (source.HasBT && !ignoreTilt) { p.BT = source.BT; }
			if (source.HasR) { p.R = source.R; }
			if (source.HasX) { p.X = source.X; }
			if (source.HasY) { p.Y = source.Y; }
			if (source.HasZ && !ignoreZ) { p.Z = source.Z; }

			return p;
		}
	}
}
