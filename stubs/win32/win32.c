/*
 * Stand-in for the Windows API entries the client imports (kernel32, user32, winspool), which do not
 * exist under Mono on Linux. Mono maps those DLL names to this library through <dllmap> entries in
 * ZendaRio.Welladex.exe.config.
 *  - kernel32 GetPrivateProfileString / WritePrivateProfileString really read and write INI files ("\" in a
 *    path is taken as "/"; section and key names in any case; a missing key gives the default; at most
 *    size - 1 characters are copied; a NULL value deletes the key, a NULL key the section).
 *  - user32 FindWindow finds no window: no window of another process can be reached here.
 *    SetForegroundWindow answers FALSE for such a window, as Windows does; SendMessage to it does nothing.
 *  - winspool SetDefaultPrinter makes the CUPS queue of that name the default (lpadmin -d).
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/wait.h>
#include <unistd.h>

static char *unix_path(const char *path)
{
    char *p = strdup(path ? path : ""), *c;
    for (c = p; *c; c++)
        if (*c == '\\')
            *c = '/';
    return p;
}

static char *trim(char *s)
{
    char *end;
    while (isspace((unsigned char)*s))
        s++;
    end = s + strlen(s);
    while (end > s && isspace((unsigned char)end[-1]))
        *--end = '\0';
    return s;
}

/* Reads the whole file into lines; returns the number of lines (0 if the file does not exist). */
static int read_lines(const char *file, char ***lines)
{
    FILE *f = fopen(file, "r");
    char buf[4096];
    int n = 0, cap = 16;
    *lines = malloc(cap * sizeof(char *));
    if (!f)
        return 0;
    while (fgets(buf, sizeof buf, f)) {
        buf[strcspn(buf, "\r\n")] = '\0';
        if (n == cap)
            *lines = realloc(*lines, (cap *= 2) * sizeof(char *));
        (*lines)[n++] = strdup(buf);
    }
    fclose(f);
    return n;
}

/* Whether the line is the section line "[name]" (any section line when name is NULL). */
static int is_section(const char *line, const char *name)
{
    char copy[4096], *t;
    strncpy(copy, line, sizeof copy - 1);
    copy[sizeof copy - 1] = '\0';
    t = trim(copy);
    if (*t != '[' || t[strlen(t) - 1] != ']')
        return 0;
    t[strlen(t) - 1] = '\0';
    return name == NULL || strcasecmp(trim(t + 1), name) == 0;
}

/* The value of a "key=value" line whose key is key, or NULL. */
static char *key_value(char *line, const char *key, char *copy)
{
    char *eq;
    strcpy(copy, line);
    eq = strchr(copy, '=');
    if (!eq || *trim(copy) == ';')
        return NULL;
    *eq = '\0';
    return strcasecmp(trim(copy), key) == 0 ? trim(eq + 1) : NULL;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *ret, int size, const char *path)
{
    char **lines, copy[4096], *file = unix_path(path);
    const char *value = def ? def : "";
    int n = read_lines(file, &lines), i, in = 0, len;
    for (i = 0; i < n; i++) {
        char *v;
        if (is_section(lines[i], NULL))
            in = is_section(lines[i], section);
        else if (in && (v = key_value(lines[i], key, copy)) != NULL) {
            value = v;
            break;
        }
    }
    len = size > 0 ? (int)strlen(value) : 0;
    if (size > 0) {
        if (len > size - 1)
            len = size - 1;
        memcpy(ret, value, len);
        ret[len] = '\0';
    }
    for (i = 0; i < n; i++)
        free(lines[i]);
    free(lines);
    free(file);
    return len;
}

int WritePrivateProfileString(const char *section, const char *key, const char *val, const char *path)
{
    char **lines, copy[4096], *file = unix_path(path);
    int n = read_lines(file, &lines), i, in = 0, done = 0;
    FILE *f = fopen(file, "w");
    if (!f)
        return 0;
    for (i = 0; i < n; i++) {
        if (is_section(lines[i], NULL)) {
            if (in && !done && key && val)          /* key not found: add it at the end of its section */
                fprintf(f, "%s=%s\n", key, val), done = 1;
            in = is_section(lines[i], section);
        } else if (in && key && key_value(lines[i], key, copy)) {
            if (val && !done)
                fprintf(f, "%s=%s\n", key, val);
            done = 1;
            continue;
        }
        if (!(in && key == NULL))                    /* a NULL key deletes the whole section */
            fprintf(f, "%s\n", lines[i]);
    }
    if (!done && key && val) {
        if (!in)
            fprintf(f, "[%s]\n", section);
        fprintf(f, "%s=%s\n", key, val);
    }
    fclose(f);
    for (i = 0; i < n; i++)
        free(lines[i]);
    free(lines);
    free(file);
    return 1;
}

void *FindWindow(const void *className, const void *windowName)
{
    return NULL;
}

int SetForegroundWindow(void *hWnd)
{
    return hWnd != NULL;
}

void *SendMessage(void *hWnd, unsigned int msg, size_t wParam, void *lParam)
{
    return NULL;
}

int SetDefaultPrinter(const char *name)
{
    pid_t pid;
    int status;
    if (!name || !*name)
        return 0;
    pid = fork();
    if (pid == 0) {
        execlp("lpadmin", "lpadmin", "-d", name, (char *)NULL);
        _exit(127);
    }
    return pid > 0 && waitpid(pid, &status, 0) == pid && WIFEXITED(status) && WEXITSTATUS(status) == 0;
}
