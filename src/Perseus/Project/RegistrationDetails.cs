/*
 * Per-tile registration status flags. A new instance starts with all four edge checks marked
 * valid, while IsRegistered, IsValid and RequiresManualCorrection start false.
 */
namespace Rendario.Applications.Perseus.Project
{
	[System.Serializable]
	public class RegistrationDetails
	{
		/// <summary>
		/// One shared, settable instance: changing a property on it changes what every reader of
		/// Empty sees.
		/// </summary>
		public static RegistrationDetails Empty = new RegistrationDetails();

		public RegistrationDetails()
		{
			TopRegistrationIsValid = true;
			BottomRegistrationIsValid = true;
			RightRegistrationIsValid = true;
			LeftRegistrationIsValid = true;
		}

		public bool IsRegistered { get; set; }
		public bool IsValid { get; set; }
		public bool RequiresManualCorrection { get; set; }
		public bool TopRegistrationIsValid { get; set; }
		public bool BottomRegistrationIsValid { get; set; }
		public bool RightRegistrationIsValid { get; set; }
		public bool LeftRegistrationIsValid { get; set; }
	}
}
