/*
 * Stores three stage positions, each paired by number with a working distance: StageLocation1 goes
 * with WorkingDistance1, and so on. The class only holds the values and does no calculation.
 */
using Rendario.Applications.SAL;
using Rendario.Types;

namespace Rendario.Applications.Perseus.Project
{
	[System.Serializable]
	public class WdInterpolationData
	{
		/// <summary>
		/// Positions and distances are separate properties, so nothing keeps a pair in step. A
		/// caller changing one position must also set its matching working distance.
		/// </summary>
		private Position stageLocation1;
		private Position stageLocation2;
		private Position stageLocation3;
		private Length workingDistance1;
		private Length workingDistance2;
		private Length workingDistance3;

		public Position StageLocation1
		{
			get { return stageLocation1; }
			set { stageLocation1 = value; }
		}

		public Position StageLocation2
		{
			get { return stageLocation2; }
			set { stageLocation2 = value; }
		}

		public Position StageLocation3
		{
			get { return stageLocation3; }
			set { stageLocation3 = value; }
		}

		public Length WorkingDistance1
		{
			get { return workingDistance1; }
			set { workingDistance1 = value; }
		}

		public Length WorkingDistance2
		{
			get { return workingDistance2; }
			set { workingDistance2 = value; }
		}

		public Length WorkingDistance3
		{
			get { return workingDistance3; }
			set { workingDistance3 = value; }
		}
	}
}
