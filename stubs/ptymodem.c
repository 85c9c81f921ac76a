/*
 * Stand-in for the modem control lines (DTR, RTS, CTS...) of the reader's USB serial port. The
 * reader stand-in offers pseudo-terminals, which have no such lines, and Mono's SerialPort.Open
 * sets DTR and RTS and fails with ENOTTY there. Loaded with LD_PRELOAD, this keeps the lines'
 * state for a terminal that has none, and passes every other ioctl on. Built with gcc into
 * libptymodem.so.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <stddef.h>
#include <sys/ioctl.h>

static int modem_lines = 0;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...) = NULL;
    va_list ap;
    va_start(ap, request);
    int *arg = va_arg(ap, int *);
    va_end(ap);

    if (real_ioctl == NULL)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int ret = real_ioctl(fd, request, arg);
    if (ret == -1 && errno == ENOTTY) {
        switch (request) {
        case TIOCMGET:
            *arg = modem_lines;
            return 0;
        case TIOCMSET:
            modem_lines = *arg;
            return 0;
        case TIOCMBIS:
            modem_lines |= *arg;
            return 0;
        case TIOCMBIC:
            modem_lines &= ~*arg;
            return 0;
        }
    }
    return ret;
}
