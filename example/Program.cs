/*
 * Shows two ways a command tracker's lifetime ends: disposal at the end of a using block, or an
 * early Release() call.
 */
using Cfp;

using (var tracker = new CommandTrackerManaged())
{
	System.Console.WriteLine("Created a command tracker in a using block.");
}
System.Console.WriteLine("Disposed it at the end of the block.");

var early = new CommandTrackerManaged();
System.Console.WriteLine("Created a second command tracker.");
// Release() clears the native tracker but does not mark the object disposed.
early.Release();
System.Console.WriteLine("Released it early with Release().");
