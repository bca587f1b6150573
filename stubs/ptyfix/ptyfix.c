/* Stand-in for the modem lines of a real serial port: loaded with LD_PRELOAD, it lets Mono's
   SerialPort open a pseudo-terminal (socat pty pair). The modem-line and serial-info ioctls that a
   pty refuses with ENOTTY are answered 0; every other call goes to the real ioctl. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real)(int, unsigned long, void *);
    va_list ap;
    void *arg;
    int r;
    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real) real = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    r = real(fd, request, arg);
    if (r < 0 && errno == ENOTTY && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS
        || request == TIOCMBIC || request == TIOCGSERIAL || request == TIOCSSERIAL)) {
        if (request == TIOCMGET && arg) *(int *)arg = 0;
        return 0;
    }
    return r;
}
