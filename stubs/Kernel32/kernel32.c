/* Stand-in for the Windows kernel32.dll timer that the progress bar (012 MelneRen.ProgressBar)
 * calls: the performance counter is the monotonic clock in nanoseconds, so its frequency is 1e9. */
#include <time.h>

int QueryPerformanceCounter(long long *count)
{
    struct timespec now;
    clock_gettime(CLOCK_MONOTONIC, &now);
    *count = (long long)now.tv_sec * 1000000000LL + now.tv_nsec;
    return 1;
}

int QueryPerformanceFrequency(long long *frequency)
{
    *frequency = 1000000000LL;
    return 1;
}
