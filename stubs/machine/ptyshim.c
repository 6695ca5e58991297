/* Stand-in for the laser machine's USB cable: the machine's serial side is a pseudo-terminal, which has no
   modem lines and no UART, so TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC and TIOCGSERIAL/TIOCSSERIAL fail with ENOTTY,
   and Mono's SerialPort.Open (which always sets DTR and RTS, and sets 2000000 baud through a custom divisor)
   throws. Loaded into the client with LD_PRELOAD, this makes those calls succeed on a pty. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <string.h>
#include <sys/ioctl.h>
#include <linux/serial.h>

int ioctl(int fd, unsigned long req, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, req);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = dlsym(RTLD_NEXT, "ioctl");
    int r = real_ioctl(fd, req, arg);
    if (r != -1 || errno != ENOTTY)
        return r;
    switch (req)
    {
    case TIOCMGET:
        *(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
        return 0;
    case TIOCGSERIAL:
        memset(arg, 0, sizeof(struct serial_struct));
        ((struct serial_struct *)arg)->baud_base = 24000000;
        return 0;
    case TIOCMSET:
    case TIOCMBIS:
    case TIOCMBIC:
    case TIOCSSERIAL:
        return 0;
    }
    errno = ENOTTY;
    return r;
}
