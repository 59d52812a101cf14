/*
 * ptyshim.c - plain LD_PRELOAD stand-in helper for development and tests.
 * Not part of the real product. Lets Mono's SerialPort open a pseudo-terminal:
 * Linux answers ENOTTY/EINVAL to modem-control ioctls on a pty, so those are
 * turned into success here (TIOCMGET reports DSR|CTS|CAR).
 *
 * Build: gcc -shared -fPIC -o /tmp/ptyshim.so stubs/ptyshim.c -ldl
 * Use:   LD_PRELOAD=/tmp/ptyshim.so mono program.exe
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

typedef int (*ioctl_fn)(int, unsigned long, ...);

int ioctl(int fd, unsigned long request, ...)
{
    static ioctl_fn real_ioctl;
    va_list ap;
    void *arg;
    int rc;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);

    if (!real_ioctl)
        real_ioctl = (ioctl_fn)dlsym(RTLD_NEXT, "ioctl");

    rc = real_ioctl(fd, request, arg);
    if (rc == -1 && (errno == ENOTTY || errno == EINVAL) &&
        (request == TIOCMGET || request == TIOCMSET ||
         request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET && arg)
            *(int *)arg = TIOCM_DSR | TIOCM_CTS | TIOCM_CAR;
        errno = 0;
        return 0;
    }
    return rc;
}
