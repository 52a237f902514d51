/*
 * Stand-in for a USB serial adapter's modem lines (DTR, RTS, CTS...) on a pseudo-terminal.
 *
 * Mono's SerialPort sets DTR/RTS when it opens a port (ioctl TIOCMGET/TIOCMSET), which a
 * pseudo-terminal refuses with "Inappropriate ioctl for device". Loaded with LD_PRELOAD, this
 * makes those modem-line ioctls succeed on a pseudo-terminal, so Mono can open the pty that
 * socat makes for the device stand-in (stubs/DeviceSim). Every other call goes through as is.
 *
 *   gcc -shared -fPIC -O2 -o ptyserial.so ptyserial.c -ldl
 *   LD_PRELOAD=/path/ptyserial.so mono Program.exe
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int modem_lines = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;

int ioctl(int fd, unsigned long request, ...)
{
	static int (*real_ioctl)(int, unsigned long, void *);
	va_list ap;
	void *arg;
	int r;

	va_start(ap, request);
	arg = va_arg(ap, void *);
	va_end(ap);

	if (!real_ioctl)
		real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");

	r = real_ioctl(fd, request, arg);
	if (r == -1 && errno == ENOTTY && arg) {
		switch (request) {
		case TIOCMGET:
			*(int *)arg = modem_lines;
			return 0;
		case TIOCMSET:
			modem_lines = *(int *)arg | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
			return 0;
		case TIOCMBIS:
			modem_lines |= *(int *)arg;
			return 0;
		case TIOCMBIC:
			modem_lines &= ~*(int *)arg;
			return 0;
		}
	}
	return r;
}
