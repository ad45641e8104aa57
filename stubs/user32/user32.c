/* Stand-in for the Windows user32.dll, which does not exist here: only FindWindow and
   SendMessageTimeout with WM_COPYDATA, as 002's viewer client calls them.
   A "window" is a program that listens on a local (Unix domain) socket named after its window
   title: $TMPDIR/user32-<title>.sock (/tmp when TMPDIR is unset), as stubs/viewer does.
   FindWindow answers a handle when a socket of that title accepts a connection (the class name is
   not looked at). SendMessageTimeout sends one WM_COPYDATA message over it (message number, cbData,
   dwData, then the cbData bytes of lpData) and waits up to the timeout for the window's answer, an
   8-byte LRESULT put in *lpdwResult. It returns 0 when the window is gone, the message is not
   WM_COPYDATA, or no answer came in time; else non-zero. Strings arrive as UTF-16 (Mono's LPWStr). */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <stdio.h>
#include <unistd.h>
#include <uchar.h>
#include <sys/socket.h>
#include <sys/time.h>
#include <sys/un.h>

#define WM_COPYDATA 0x004A
#define MAX_WINDOWS 16

typedef struct
{
    uintptr_t dwData;
    uint32_t cbData;
    void *lpData;
} COPYDATASTRUCT;

static char windows[MAX_WINDOWS][sizeof(((struct sockaddr_un *)0)->sun_path)];
static int windowCount = 0;

/* Socket path of a window title; the title is turned from UTF-16 into UTF-8. */
static int socket_path(const char16_t *title, char *path, size_t size)
{
    const char *tmp = getenv("TMPDIR");
    size_t n = (size_t)snprintf(path, size, "%s/user32-", (tmp && *tmp) ? tmp : "/tmp");
    for (; title && *title && n + 4 < size; title++)
    {
        char16_t c = *title;
        if (c < 0x80)
            path[n++] = (char)c;
        else if (c < 0x800)
        {
            path[n++] = (char)(0xC0 | (c >> 6));
            path[n++] = (char)(0x80 | (c & 0x3F));
        }
        else
        {
            path[n++] = (char)(0xE0 | (c >> 12));
            path[n++] = (char)(0x80 | ((c >> 6) & 0x3F));
            path[n++] = (char)(0x80 | (c & 0x3F));
        }
    }
    return snprintf(path + n, size - n, ".sock") < (int)(size - n) ? 0 : -1;
}

/* Connects to a window's socket; -1 when nobody listens there. */
static int connect_window(const char *path, unsigned timeoutMs)
{
    struct sockaddr_un addr;
    struct timeval tv = { timeoutMs / 1000, (timeoutMs % 1000) * 1000 };
    int fd = socket(AF_UNIX, SOCK_STREAM, 0);
    if (fd < 0)
        return -1;
    memset(&addr, 0, sizeof addr);
    addr.sun_family = AF_UNIX;
    strncpy(addr.sun_path, path, sizeof addr.sun_path - 1);
    setsockopt(fd, SOL_SOCKET, SO_RCVTIMEO, &tv, sizeof tv);
    setsockopt(fd, SOL_SOCKET, SO_SNDTIMEO, &tv, sizeof tv);
    if (connect(fd, (struct sockaddr *)&addr, sizeof addr) != 0)
    {
        close(fd);
        return -1;
    }
    return fd;
}

static int write_all(int fd, const void *data, size_t size)
{
    const char *p = data;
    while (size > 0)
    {
        ssize_t n = write(fd, p, size);
        if (n <= 0)
            return -1;
        p += n;
        size -= (size_t)n;
    }
    return 0;
}

void *FindWindow(const char16_t *lpClassName, const char16_t *lpWindowName)
{
    char path[sizeof windows[0]];
    int i, fd;
    if (lpWindowName == NULL || socket_path(lpWindowName, path, sizeof path) != 0)
        return NULL;
    fd = connect_window(path, 1000);
    if (fd < 0)
        return NULL;
    close(fd);
    for (i = 0; i < windowCount; i++)
        if (strcmp(windows[i], path) == 0)
            return (void *)(intptr_t)(i + 1);
    if (windowCount == MAX_WINDOWS)
        return NULL;
    strcpy(windows[windowCount], path);
    return (void *)(intptr_t)(++windowCount);
}

intptr_t SendMessageTimeout(void *hWnd, uint32_t Msg, uintptr_t wParam, intptr_t lParam,
                            uint32_t fuFlags, uint32_t uTimeout, uintptr_t *lpdwResult)
{
    intptr_t index = (intptr_t)hWnd - 1;
    const COPYDATASTRUCT *cds = (const COPYDATASTRUCT *)lParam;
    uint32_t header[2];
    uint64_t dwData, result = 0;
    size_t got = 0;
    int fd;
    if (lpdwResult)
        *lpdwResult = 0;
    if (index < 0 || index >= windowCount || Msg != WM_COPYDATA || cds == NULL)
        return 0;
    fd = connect_window(windows[index], uTimeout);
    if (fd < 0)
        return 0;
    header[0] = Msg;
    header[1] = cds->cbData;
    dwData = cds->dwData;
    if (write_all(fd, header, sizeof header) == 0 && write_all(fd, &dwData, sizeof dwData) == 0
        && write_all(fd, cds->lpData, cds->cbData) == 0)
    {
        while (got < sizeof result)
        {
            ssize_t n = read(fd, (char *)&result + got, sizeof result - got);
            if (n <= 0)
                break;
            got += (size_t)n;
        }
    }
    close(fd);
    if (got < sizeof result)
        return 0;
    if (lpdwResult)
        *lpdwResult = (uintptr_t)result;
    return 1;
}
