/* Stand-in for Windows' user32.dll, built as libuser32.so so that the program's
 * DllImport("user32.dll") calls run under Mono. Only the called functions are here:
 * hotkeys never fire, and there is no foreground switching and no window placement. */
#include <string.h>
#include <unistd.h>

typedef struct { int x, y; } POINT;
typedef struct { int left, top, right, bottom; } RECT;
typedef struct {
    unsigned int length, flags, showCmd;
    POINT ptMinPosition, ptMaxPosition;
    RECT rcNormalPosition;
} WINDOWPLACEMENT;

int SetProcessDPIAware(void) { return 1; }
int SetForegroundWindow(void *hWnd) { return 1; }
/* hotkeys never fire, but as on Windows an id registers once for a window until it is unregistered */
static struct { void *hWnd; int id; } hotKeys[64];
static int hotKeyCount;

static int hotKeyIndex(void *hWnd, int id)
{
    for (int i = 0; i < hotKeyCount; i++)
        if (hotKeys[i].hWnd == hWnd && hotKeys[i].id == id)
            return i;
    return -1;
}

int RegisterHotKey(void *hWnd, int id, unsigned int modifiers, unsigned int vk)
{
    if (hotKeyIndex(hWnd, id) >= 0 || hotKeyCount == 64)
        return 0;
    hotKeys[hotKeyCount].hWnd = hWnd;
    hotKeys[hotKeyCount++].id = id;
    return 1;
}

int UnregisterHotKey(void *hWnd, int id)
{
    int i = hotKeyIndex(hWnd, id);
    if (i < 0)
        return 0;
    hotKeys[i] = hotKeys[--hotKeyCount];
    return 1;
}
long SendMessage(void *hWnd, unsigned int msg, void *wParam, void *lParam) { return 0; }

/* any non-zero handle: the foreground window is always one of this process */
void *GetForegroundWindow(void) { return (void *)1; }

int GetWindowThreadProcessId(void *hWnd, int *processId)
{
    if (processId)
        *processId = (int)getpid();
    return 1;
}

int GetWindowPlacement(void *hWnd, WINDOWPLACEMENT *placement)
{
    memset(placement, 0, sizeof(*placement));
    placement->length = sizeof(*placement);
    placement->showCmd = 1; /* SW_SHOWNORMAL */
    return 1;
}

int SetWindowPlacement(void *hWnd, const WINDOWPLACEMENT *placement) { return 1; }
