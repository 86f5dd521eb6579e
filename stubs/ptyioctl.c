/* 替身的一部分：让 Mono 的 SerialPort 能打开人机界面替身的 pty。
 * Mono 打开串口时用 ioctl TIOCMGET/TIOCMSET 设置 DTR/RTS，pty 回答 ENOTTY，Open 便抛出 IOException。
 * 用 LD_PRELOAD 载入本库后，这两个请求在 ENOTTY 时当作成功（TIOCMGET 报告没有任何线路）。 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list ap;
    void *arg;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    int result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY && (request == TIOCMGET || request == TIOCMSET)) {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return result;
}
