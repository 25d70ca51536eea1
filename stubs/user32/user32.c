/* Stand-in for Windows' user32 PostMessage, which Mono on Linux lacks: built into libuser32.so
   beside each exe that runs the form. It prints the message it was given and returns true. */
#include <stdio.h>

int PostMessage(void *hwnd, int msg, unsigned int wParam, unsigned int lParam)
{
	printf("PostMessage hwnd=%p msg=%d wParam=%u lParam=%u\n", hwnd, msg, wParam, lParam);
	fflush(stdout);
	return 1;
}
