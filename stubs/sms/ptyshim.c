/* LD_PRELOAD shim for the program that opens the SMS modem stand-in (not for the stand-in itself).
 * Mono 6.8's SerialPort.Open sets RTS/DTR with ioctl(TIOCMGET/TIOCMSET); on a pseudo-terminal this
 * kernel answers ENOTTY, which Mono turns into "IOException: Inappropriate ioctl for device".
 * This shim makes those modem-line ioctls succeed on a tty that lacks them (reporting DTR, RTS, CTS,
 * DSR and CD up); every other call goes to libc unchanged.
 *   LD_PRELOAD=/path/to/libptyshim.so mono Program.exe */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

int ioctl(int fd, unsigned long req, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, req);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real) real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int r = real(fd, req, arg), e = errno;
    if (r == -1 && e == ENOTTY && (req == TIOCMGET || req == TIOCMSET || req == TIOCMBIS || req == TIOCMBIC) && isatty(fd)) {
        if (req == TIOCMGET) *(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
        errno = 0;
        return 0;
    }
    errno = e;
    return r;
}
