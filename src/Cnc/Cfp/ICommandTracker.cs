namespace Cnc.Cfp {
	/// <summary>
	/// The native command tracker that CommandTrackerManaged points to; managed code calls none of its members.
	/// </summary>
	internal struct ICommandTracker
	{
	}
}
