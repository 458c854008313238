/*
 * Stand-in for coredll.dll, the Windows CE system library of the handheld. The build compiles it
 * with gcc into libcoredll.so next to Raktar.exe, where Mono finds it for "coredll.dll". It changes
 * nothing on this machine: SetSystemTime keeps the time it is given and answers success, FindWindow
 * finds no window, MessageBeep has no speaker to sound, and the input-method calls have no input
 * method to act on.
 */
#include <stddef.h>

typedef struct {
    short wYear, wMonth, wDayOfWeek, wDay, wHour, wMinute, wSecond, wMilliseconds;
} SYSTEMTIME;

static SYSTEMTIME lastSystemTime;

int SetSystemTime(const SYSTEMTIME *time)
{
    if (time == NULL)
        return 0;
    lastSystemTime = *time;
    return 1;
}

void *FindWindow(const char *className, const char *windowName)
{
    (void)className;
    (void)windowName;
    return NULL;
}

int ShowWindow(void *hwnd, int cmdShow)
{
    (void)cmdShow;
    return hwnd != NULL;
}

int EnableWindow(void *hwnd, int enable)
{
    (void)hwnd;
    (void)enable;
    return 0;
}

int MessageBeep(unsigned int type) { (void)type; return 1; }

void *ImmGetContext(void *hwnd) { (void)hwnd; return NULL; }
int ImmReleaseContext(void *hwnd, void *imc) { (void)hwnd; (void)imc; return 1; }
int ImmSetConversionStatus(void *imc, int conversion, int sentence) { (void)imc; (void)conversion; (void)sentence; return 1; }
int ImmSetOpenStatus(void *imc, int open) { (void)imc; (void)open; return 1; }
int ImmAssociateContext(void *hwnd, void *imc) { (void)hwnd; (void)imc; return 0; }
