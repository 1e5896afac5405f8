/*
 * Part of the stand-in for the scale, which is a device and is not rebuilt here.
 * Mono's SerialPort.Open sets and reads the modem lines, and a pty answers those ioctls with
 * ENOTTY ("Inappropriate ioctl for device"). Loaded with LD_PRELOAD, this library answers
 * TIOCMGET, TIOCMSET, TIOCMBIS and TIOCMBIC there as a line with no signals raised, and passes
 * every other call, and every call a real serial port answers, through.
 * Build: gcc -shared -fPIC -o pty_ioctl.so pty_ioctl.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*gercek_ioctl)(int, unsigned long, ...);
    va_list args;
    va_start(args, request);
    void *arg = va_arg(args, void *);
    va_end(args);

    if (!gercek_ioctl)
        gercek_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    int sonuc = gercek_ioctl(fd, request, arg);
    if (sonuc == -1 && errno == ENOTTY) {
        if (request == TIOCMGET) {
            *(int *)arg = 0;
            return 0;
        }
        if (request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)
            return 0;
    }
    return sonuc;
}
