/*
 * Stand-in for a null-modem cable (not part of the program): loaded with LD_PRELOAD, it lets the
 * modem-line ioctls (TIOCMGET, TIOCMSET, TIOCMBIS, TIOCMBIC) succeed on a pseudo-terminal, which
 * refuses them. Mono's SerialPort sets DTR and RTS when it opens a port and fails otherwise.
 * The lines are only remembered per descriptor; other ioctls and real serial ports are untouched.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>
#include <unistd.h>

#define MAX_FDS 1024

static int lines[MAX_FDS];

int ioctl(int fd, unsigned long request, ...)
{
	static int (*real_ioctl)(int, unsigned long, ...);
	va_list args;
	void *arg;
	int result;
	int *bits;

	va_start(args, request);
	arg = va_arg(args, void *);
	va_end(args);

	if (!real_ioctl)
		real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

	result = real_ioctl(fd, request, arg);
	if (result == 0 || fd < 0 || fd >= MAX_FDS || !isatty(fd))
		return result;
	if (request != TIOCMGET && request != TIOCMSET && request != TIOCMBIS && request != TIOCMBIC)
		return result;

	/* a pseudo-terminal: the other end is always there (CTS, DSR, CD) */
	bits = (int *)arg;
	if (request == TIOCMGET)
		*bits = lines[fd] | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
	else if (request == TIOCMSET)
		lines[fd] = *bits;
	else if (request == TIOCMBIS)
		lines[fd] |= *bits;
	else
		lines[fd] &= ~*bits;
	errno = 0;
	return 0;
}
