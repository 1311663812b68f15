using msclr.interop;

namespace Cfp {
	/// <summary>
	/// Holds the pointer to the native command tracker, created in the constructor and released
	/// through Release() or Dispose().
	/// </summary>
	public class CommandTrackerManaged : System.IDisposable
	{
		public unsafe CommandTrackerManaged()
		{
			m_IsDisposed = false;
			m_pCommandTracker = NativeMethods.CommandTrackerFactory();
		}

		// Unmanaged resource cleanup (or destructor) on finalize
		private unsafe void ReleaseUnmanaged()
		{
			System.Diagnostics.Debug.WriteLine("CFPCommandTracking  CommandTrackerManaged::~CommandTrackerManaged()");
			
			m_pCommandTracker = null;
			// The field is nulled before the native release, so the pointer is never left set
			// after release starts, even if the native call throws.
			NativeMethods.ReleaseCommandTracker();
			
			if (!this.m_IsDisposed)
				m_IsDisposed = true;
		}

		// Managed resource cleanup (or Finalize)
		protected virtual void Dispose(bool disposing)
		{
			if (disposing) { this.ReleaseUnmanaged(); } // Unmanaged resource cleanup
			else //In this case Dispose() is called during Finalization.
			{
				// On the finalizer path only the flag is set; no native call is made here.
				m_IsDisposed = true; //Do not throw exceptions during the finalization phase.
			}
		}

		public unsafe void Release() 
		{
			m_pCommandTracker = null;
			// Release() leaves m_IsDisposed unchanged, so a later Dispose() calls
			// ReleaseCommandTracker() a second time.
			NativeMethods.ReleaseCommandTracker();
		}

		// This code added to correctly implement the disposable pattern.
		public void Dispose()
		{
			//Call Dispose method. (Do not override this method.)
			//Override Dispose(bool).
			Dispose(true); //set disposing: true
			System.GC.SuppressFinalize(this);
		}

		public enum SIMUserType
		{
			Industrial = 0,
			Educational = 1,
			Dealer = 2,
			Control = 3,
			OemEducation = 4, 
			NewEducation = 5
		}

		private bool m_IsDisposed;

		private unsafe Cnc.Cfp.ICommandTracker* m_pCommandTracker;
	}
}
