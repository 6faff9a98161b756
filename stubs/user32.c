/* Stand-in for user32.dll GetMessagePos / GetMessageTime.
   Build: gcc -shared -fPIC -O2 -Wall -o libuser32.so user32.c */
#include <stdint.h>
#include <time.h>
long GetMessagePos(void) { return 0; }              /* MAKELONG(x=0, y=0) */
long GetMessageTime(void)
{ struct timespec ts; clock_gettime(CLOCK_MONOTONIC, &ts); return (long)(uint32_t)(ts.tv_sec * 1000 + ts.tv_nsec / 1000000); }
