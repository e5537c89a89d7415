/* Stand-in for a real serial cable's modem lines. Mono's SerialPort sets DTR and RTS when it opens
 * a port; a pseudo-terminal (the socat pair that stands in for the cable) refuses those requests
 * with ENOTTY. Preloaded (LD_PRELOAD) into the tool and the module stand-in, this lets the
 * modem-line requests succeed on a pseudo-terminal and passes everything else through. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int ret;

    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    ret = real_ioctl(fd, request, arg);
    if (ret == -1 && errno == ENOTTY
        && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return ret;
}
