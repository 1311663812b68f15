/* Stand-in for the native command tracker library CFPCommandTracking, which can't be had here.
 * It holds one tracker, since ReleaseCommandTracker() takes no argument; a release with no
 * tracker held does nothing. */
#include <stdlib.h>

typedef struct CommandTracker { int unused; } CommandTracker;

static CommandTracker *tracker;

CommandTracker *CommandTrackerFactory(void)
{
	tracker = malloc(sizeof *tracker);
	return tracker;
}

void ReleaseCommandTracker(void)
{
	free(tracker);
	tracker = NULL;
}
