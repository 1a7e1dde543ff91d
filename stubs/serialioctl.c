/* Stand-in for a serial device's modem lines, preloaded (LD_PRELOAD) into the serial listener
 * when a pty pair from socat stands for the cable: Mono's SerialPort.Open sets DTR and RTS with
 * modem-line ioctls, which a pty refuses. Where the device refuses them, this answers them
 * itself, keeping the lines' state as a device would; every other ioctl goes to the C library. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <stddef.h>
#include <sys/ioctl.h>

static int modemLines = 0;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*next)(int, unsigned long, void *);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (next == NULL)
        next = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    int result = next(fd, request, arg);
    if (result == 0 || (errno != ENOTTY && errno != EINVAL))
        return result;
    switch (request)
    {
    case TIOCMGET:
        *(int *)arg = modemLines;
        return 0;
    case TIOCMSET:
        modemLines = *(int *)arg;
        return 0;
    case TIOCMBIS:
        modemLines |= *(int *)arg;
        return 0;
    case TIOCMBIC:
        modemLines &= ~*(int *)arg;
        return 0;
    }
    return result;
}
