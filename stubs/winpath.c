/* Stand-in for Windows' path handling under Mono, loaded with LD_PRELOAD.
 * WindowsFormsApplication2 writes every path with backslashes ("Accounts\\" + login + ...).
 * These libc calls, which Mono's file I/O imports, get '\' turned into '/' and hand on to the
 * real call; mkdir also makes missing parents of a backslash path, as CreateDirectory does. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <fcntl.h>
#include <limits.h>
#include <stdarg.h>
#include <string.h>
#include <sys/stat.h>
#include <dirent.h>
#include <unistd.h>

static const char *fix(const char *path, char *buf)
{
    if (!path || !strchr(path, '\\') || strlen(path) >= PATH_MAX) return path;
    strcpy(buf, path);
    for (char *p = buf; *p; p++) if (*p == '\\') *p = '/';
    return buf;
}

#define REAL(name) static __typeof__(name) *real; if (!real) real = dlsym(RTLD_NEXT, #name)

int open(const char *path, int flags, ...)
{
    char b[PATH_MAX]; va_list ap; va_start(ap, flags); mode_t mode = va_arg(ap, mode_t); va_end(ap);
    REAL(open); return real(fix(path, b), flags, mode);
}
int stat(const char *path, struct stat *st) { char b[PATH_MAX]; REAL(stat); return real(fix(path, b), st); }
int lstat(const char *path, struct stat *st) { char b[PATH_MAX]; REAL(lstat); return real(fix(path, b), st); }
DIR *opendir(const char *path) { char b[PATH_MAX]; REAL(opendir); return real(fix(path, b)); }
int unlink(const char *path) { char b[PATH_MAX]; REAL(unlink); return real(fix(path, b)); }
int rmdir(const char *path) { char b[PATH_MAX]; REAL(rmdir); return real(fix(path, b)); }
int access(const char *path, int mode) { char b[PATH_MAX]; REAL(access); return real(fix(path, b), mode); }
int chmod(const char *path, mode_t mode) { char b[PATH_MAX]; REAL(chmod); return real(fix(path, b), mode); }
int rename(const char *from, const char *to)
{
    char b[PATH_MAX], c[PATH_MAX]; REAL(rename); return real(fix(from, b), fix(to, c));
}
int mkdir(const char *path, mode_t mode)
{
    char b[PATH_MAX]; REAL(mkdir);
    const char *p = fix(path, b);
    if (p == b)
        for (char *s = b + 1; *s; s++)
            if (*s == '/') { *s = 0; real(b, mode); *s = '/'; }
    return real(p, mode);
}
