using System.Runtime.InteropServices;

namespace Cfp {
	/// <summary>
	/// P/Invoke declarations of the native command tracker library, CFPCommandTracking.
	/// </summary>
	internal static unsafe class NativeMethods
	{
		[DllImport("CFPCommandTracking")]
		public static extern Cnc.Cfp.ICommandTracker* CommandTrackerFactory();

		[DllImport("CFPCommandTracking")]
		public static extern void ReleaseCommandTracker();
	}
}
