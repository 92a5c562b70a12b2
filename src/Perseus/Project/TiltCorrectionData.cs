/*
 * Serializable on/off flag with a tilt correction angle and a pre-tilt correction angle.
 */
using Rendario.Types;

namespace Rendario.Applications.Perseus.Project
{
	[System.Serializable]
	public class TiltCorrectionData
	{
		public bool Enabled { get; set; }

		public Angle TiltCorrectionAngle { get; set; }

		public Angle PreTiltCorrectionAngle { get; set; }
	}
}
