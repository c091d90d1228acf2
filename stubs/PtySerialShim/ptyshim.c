/* Stand-in for the serial port's modem lines on a pseudo-terminal.
 * The device stand-ins in stubs/ (angle sensors, GNSS receiver, cellular modem) sit on one side of a socat
 * pseudo-terminal pair; the program opens the other side with System.IO.Ports.SerialPort. Mono's SerialPort
 * sets DTR/RTS on open, and a pseudo-terminal has no modem lines, so the kernel answers ENOTTY and the open fails.
 * Preloaded (LD_PRELOAD), this answers those modem-line requests as a port with all lines up would; every other
 * call goes to the C library unchanged.
 * Build: gcc -shared -fPIC -o libptyshim.so ptyshim.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list args;
    va_start(args, request);
    void *argument = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int result = real_ioctl(fd, request, argument);
    if (result < 0 && errno == ENOTTY
        && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET && argument)
            *(int *)argument = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
        return 0;
    }
    return result;
}
