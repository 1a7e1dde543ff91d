/* Stand-in for USER32.DLL, the Windows window functions that the listeners' Controller calls;
 * built as USER32.DLL and User32.dll (the two names the Controller imports) beside each program.
 * The only window it knows is the movie player stand-in's: ScalablePlayer writes its process id
 * into ScalablePlayer.window in the current folder, and that id, while the process lives, is the
 * window handle. SendMessage delivers to that window by appending each message, one line, to
 * ScalablePlayer.messages beside it, where a run can read what the player was sent. */
#include <stdio.h>
#include <string.h>

#define WM_COPYDATA 0x004A
#define WM_COMMAND 0x0111

typedef struct
{
    int dwData;
    int cbData;
    void *lpData;
} COPYDATASTRUCT;

static int PlayerWindow(void)
{
    int pid = 0;
    char path[64], state = 0;
    FILE *f = fopen("ScalablePlayer.window", "r");
    if (f == NULL)
        return 0;
    if (fscanf(f, "%d", &pid) != 1)
        pid = 0;
    fclose(f);
    snprintf(path, sizeof path, "/proc/%d/stat", pid);
    f = pid > 0 ? fopen(path, "r") : NULL;
    if (f == NULL)
        return 0;
    if (fscanf(f, "%*d (%*[^)]) %c", &state) != 1 || state == 'Z')
        pid = 0;
    fclose(f);
    return pid;
}

long FindWindow(const char *lpClassName, const char *lpWindowName)
{
    if (lpClassName != NULL && strcmp(lpClassName, "VMR_RenderlessPlayer_CLASS") == 0)
        return PlayerWindow();
    return 0;
}

int SetForegroundWindow(long hWnd)
{
    return hWnd != 0 && hWnd == PlayerWindow();
}

int IsIconic(long hWnd)
{
    return 0;
}

int SendMessage(int hWnd, int uMsg, int wParam, COPYDATASTRUCT *lParam)
{
    FILE *f;
    if (hWnd == 0 || hWnd != PlayerWindow() || (f = fopen("ScalablePlayer.messages", "a")) == NULL)
        return 0;
    if (uMsg == WM_COPYDATA && lParam->cbData == 4)
        fprintf(f, "WM_COPYDATA %d %d\n", lParam->dwData, *(int *)lParam->lpData);
    else if (uMsg == WM_COPYDATA)
        fprintf(f, "WM_COPYDATA %d %.*s\n", lParam->dwData, lParam->cbData, (char *)lParam->lpData);
    else if (uMsg == WM_COMMAND)
        fprintf(f, "WM_COMMAND %d\n", wParam);
    else
        fprintf(f, "MESSAGE %d %d\n", uMsg, wParam);
    fclose(f);
    return 0;
}
