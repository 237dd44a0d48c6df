/* Stands in for the modem lines of a serial port on a pseudo-terminal (LD_PRELOAD).
   A pty has no modem lines, so Mono's SerialPort fails on TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC
   ("Inappropriate ioctl for device"). When the real ioctl refuses one of these on a terminal,
   this shim answers it: RTS/DTR are kept as set, CTS, DSR and CD are reported held.
   Any other request, or any fd where the real ioctl works, is passed through untouched. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>
#include <unistd.h>

static int lines[1024];

int ioctl(int fd, unsigned long req, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, req);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real) real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int r = real(fd, req, arg);
    if (r == 0 || (errno != ENOTTY && errno != EINVAL) || fd < 0 || fd >= 1024 || !isatty(fd))
        return r;
    int *v = (int *)arg;
    switch (req) {
    case TIOCMGET: *v = lines[fd] | TIOCM_CTS | TIOCM_DSR | TIOCM_CD; return 0;
    case TIOCMSET: lines[fd] = *v; return 0;
    case TIOCMBIS: lines[fd] |= *v; return 0;
    case TIOCMBIC: lines[fd] &= ~*v; return 0;
    }
    return r;
}
