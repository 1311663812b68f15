/*
 * Tests read the private tracker pointer and disposed flag directly. They check that Dispose()
 * clears the pointer and sets the flag, while Release() clears only the pointer.
 */
using System.Runtime.CompilerServices;
using Cfp;
using Xunit;

public unsafe class CommandTrackerManagedTests
{
	/// <summary>
	/// These names must match CommandTrackerManaged's private fields exactly, because
	/// UnsafeAccessor binds to them by name at run time.
	/// </summary>
	[UnsafeAccessor(UnsafeAccessorKind.Field, Name = "m_pCommandTracker")]
	static extern ref Cnc.Cfp.ICommandTracker* Tracker(CommandTrackerManaged t);

	[UnsafeAccessor(UnsafeAccessorKind.Field, Name = "m_IsDisposed")]
	static extern ref bool IsDisposed(CommandTrackerManaged t);

	[Fact]
	public void DisposeReleasesTheTrackerAndMarksItDisposed()
	{
		var t = new CommandTrackerManaged();
		Assert.True(Tracker(t) != null);
		Assert.False(IsDisposed(t));
		t.Dispose();
		Assert.True(Tracker(t) == null);
		Assert.True(IsDisposed(t));
	}

	[Fact]
	public void ReleaseClearsTheTrackerWithoutMarkingItDisposed()
	{
		var t = new CommandTrackerManaged();
		t.Release();
		Assert.True(Tracker(t) == null);
		Assert.False(IsDisposed(t));
		t.Dispose(); // the second native release is meant and does no harm
		Assert.True(IsDisposed(t));
	}
}
