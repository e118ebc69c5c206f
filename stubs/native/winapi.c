/* Stand-in for the Windows API DLLs MA5 imports (kernel32, user32, shell32, hhctrl.ocx), which do
 * not exist under mono. One library, loaded under each DllImport name through symlinks
 * (libkernel32.so, libUser32.so, libuser32.so, libshell32.so, hhctrl.ocx).
 * - kernel32: the private-profile (INI) functions on real files, as Windows documents them; a bare
 *   file name such as "win.ini" is in the Windows folder ($WINDIR); '\' is a path separator.
 *   GetWindowsDirectory, LoadLibraryA, FreeLibrary.
 * - user32: window calls on the X display: top-level windows found by caption (WM_NAME) and class
 *   (WM_CLASS); a registered message is an X atom and PostMessage sends it as a ClientMessage.
 * - shell32 ShellExecute "open": runs an executable (a .NET one with mono) with its parameters, or
 *   hands a document to the viewer command in $MA5_VIEWER.
 * - hhctrl HtmlHelpA: says which topic of which help file it was asked to show (on stderr and in
 *   $WINDIR/HtmlHelp.log). */
#define _GNU_SOURCE
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>
#include <unistd.h>
#include <dlfcn.h>
#include <sys/stat.h>
#include <sys/wait.h>
#include <X11/Xlib.h>
#include <X11/Xutil.h>

/* ---------- files ---------- */

static char *local_path(const char *name)
{
    const char *win = getenv("WINDIR");
    size_t n = strlen(name) + (win ? strlen(win) : 1) + 2;
    char *p = malloc(n);
    if (!strchr(name, '/') && !strchr(name, '\\'))
        snprintf(p, n, "%s/%s", win ? win : ".", name);
    else
        snprintf(p, n, "%s", name);
    for (char *c = p; *c; c++) if (*c == '\\') *c = '/';
    return p;
}

/* ---------- INI files ---------- */

typedef struct { char **lines; int count; } ini_t;

static char *trim(char *s)
{
    while (isspace((unsigned char)*s)) s++;
    char *e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1])) *--e = 0;
    return s;
}

static void ini_load(const char *file, ini_t *ini)
{
    ini->lines = NULL; ini->count = 0;
    char *path = local_path(file);
    FILE *f = fopen(path, "r");
    free(path);
    if (!f) return;
    char *line = NULL; size_t cap = 0; ssize_t len;
    while ((len = getline(&line, &cap, f)) >= 0) {
        while (len > 0 && (line[len - 1] == '\n' || line[len - 1] == '\r')) line[--len] = 0;
        ini->lines = realloc(ini->lines, sizeof(char *) * (ini->count + 1));
        ini->lines[ini->count++] = strdup(line);
    }
    free(line);
    fclose(f);
}

static int ini_save(const char *file, ini_t *ini)
{
    char *path = local_path(file);
    FILE *f = fopen(path, "w");
    free(path);
    if (!f) return 0;
    for (int i = 0; i < ini->count; i++) fprintf(f, "%s\r\n", ini->lines[i]);
    fclose(f);
    return 1;
}

static void ini_free(ini_t *ini)
{
    for (int i = 0; i < ini->count; i++) free(ini->lines[i]);
    free(ini->lines);
}

/* The name of the section a "[name]" line opens, or NULL. */
static int section_name(const char *line, char *out, size_t n)
{
    const char *s = line;
    while (isspace((unsigned char)*s)) s++;
    if (*s != '[') return 0;
    const char *e = strchr(s, ']');
    if (!e) return 0;
    snprintf(out, n, "%.*s", (int)(e - s - 1), s + 1);
    char *t = trim(out);
    memmove(out, t, strlen(t) + 1);
    return 1;
}

/* Index of the "[app]" line, or -1; *end is the index after the section's last line. */
static int find_section(ini_t *ini, const char *app, int *end)
{
    char name[1024];
    for (int i = 0; i < ini->count; i++) {
        if (section_name(ini->lines[i], name, sizeof name) && strcasecmp(name, app) == 0) {
            int j = i + 1;
            while (j < ini->count && !section_name(ini->lines[j], name, sizeof name)) j++;
            *end = j;
            return i;
        }
    }
    return -1;
}

/* Splits a "key=value" line; 0 for comments and lines without '='. */
static int key_value(const char *line, char *key, size_t nk, char *val, size_t nv)
{
    const char *s = line;
    while (isspace((unsigned char)*s)) s++;
    if (*s == ';' || *s == 0) return 0;
    const char *eq = strchr(s, '=');
    if (!eq) return 0;
    snprintf(key, nk, "%.*s", (int)(eq - s), s);
    char *t = trim(key); memmove(key, t, strlen(t) + 1);
    snprintf(val, nv, "%s", eq + 1);
    t = trim(val); memmove(val, t, strlen(t) + 1);
    return 1;
}

static int find_key(ini_t *ini, int start, int end, const char *key)
{
    char k[1024], v[4096];
    for (int i = start + 1; i < end; i++)
        if (key_value(ini->lines[i], k, sizeof k, v, sizeof v) && strcasecmp(k, key) == 0) return i;
    return -1;
}

/* Copies a list of strings as "a\0b\0\0"; returns the count without the last NUL, or size-2 when
 * the list is cut short, as Windows does. */
typedef struct { char *buf; int size; int pos; int cut; } list_t;

static void list_add(list_t *l, const char *s)
{
    if (l->cut) return;
    int n = (int)strlen(s);
    if (l->pos + n + 2 > l->size) {
        int room = l->size - l->pos - 2;
        if (room > 0) { memcpy(l->buf + l->pos, s, room); l->pos += room; }
        if (l->size >= 2) { l->buf[l->size - 2] = 0; l->buf[l->size - 1] = 0; }
        l->cut = 1;
        return;
    }
    memcpy(l->buf + l->pos, s, n + 1);
    l->pos += n + 1;
}

static int list_end(list_t *l)
{
    if (l->size <= 0) return 0;
    if (l->cut) return l->size - 2;
    if (l->pos == 0) { l->buf[0] = 0; if (l->size > 1) l->buf[1] = 0; return 0; }
    l->buf[l->pos] = 0;
    return l->pos;
}

static int copy_value(char *buf, int size, const char *val)
{
    if (size <= 0) return 0;
    int n = (int)strlen(val);
    if (n > size - 1) n = size - 1;
    memcpy(buf, val, n);
    buf[n] = 0;
    return n;
}

int GetPrivateProfileStringA(const char *app, const char *key, const char *def, char *buf, int size, const char *file)
{
    ini_t ini; ini_load(file, &ini);
    int ret, end;
    char name[1024], k[1024], v[4096];
    list_t l = { buf, size, 0, 0 };
    if (!app) {
        for (int i = 0; i < ini.count; i++)
            if (section_name(ini.lines[i], name, sizeof name)) list_add(&l, name);
        ret = list_end(&l);
    } else if (!key) {
        int s = find_section(&ini, app, &end);
        if (s >= 0)
            for (int i = s + 1; i < end; i++)
                if (key_value(ini.lines[i], k, sizeof k, v, sizeof v)) list_add(&l, k);
        ret = list_end(&l);
    } else {
        const char *val = NULL;
        int s = find_section(&ini, app, &end);
        int i = s >= 0 ? find_key(&ini, s, end, key) : -1;
        if (i >= 0) {
            key_value(ini.lines[i], k, sizeof k, v, sizeof v);
            size_t n = strlen(v);
            if (n >= 2 && ((v[0] == '"' && v[n - 1] == '"') || (v[0] == '\'' && v[n - 1] == '\''))) {
                v[n - 1] = 0; memmove(v, v + 1, n - 1);
            }
            val = v;
        } else {
            snprintf(v, sizeof v, "%s", def ? def : "");
            char *t = v + strlen(v);
            while (t > v && t[-1] == ' ') *--t = 0;
            val = v;
        }
        ret = copy_value(buf, size, val);
    }
    ini_free(&ini);
    return ret;
}

int GetPrivateProfileSectionNames(char *buf, int size, const char *file)
{
    return GetPrivateProfileStringA(NULL, NULL, NULL, buf, size, file);
}
int GetPrivateProfileSectionNamesA(char *buf, int size, const char *file)
{
    return GetPrivateProfileSectionNames(buf, size, file);
}

int GetPrivateProfileSectionA(const char *app, char *buf, int size, const char *file)
{
    ini_t ini; ini_load(file, &ini);
    list_t l = { buf, size, 0, 0 };
    int end, s = app ? find_section(&ini, app, &end) : -1;
    if (s >= 0)
        for (int i = s + 1; i < end; i++) {
            char *t = trim(ini.lines[i]);
            if (*t && *t != ';') list_add(&l, t);
        }
    int ret = list_end(&l);
    ini_free(&ini);
    return ret;
}

static void ini_insert(ini_t *ini, int at, const char *line)
{
    ini->lines = realloc(ini->lines, sizeof(char *) * (ini->count + 1));
    memmove(ini->lines + at + 1, ini->lines + at, sizeof(char *) * (ini->count - at));
    ini->lines[at] = strdup(line);
    ini->count++;
}

static void ini_remove(ini_t *ini, int from, int to)
{
    for (int i = from; i < to; i++) free(ini->lines[i]);
    memmove(ini->lines + from, ini->lines + to, sizeof(char *) * (ini->count - to));
    ini->count -= to - from;
}

/* The section's index, added at the end of the file when it is missing. */
static int ensure_section(ini_t *ini, const char *app, int *end)
{
    int s = find_section(ini, app, end);
    if (s >= 0) return s;
    char *line = malloc(strlen(app) + 3);
    sprintf(line, "[%s]", app);
    ini_insert(ini, ini->count, line);
    free(line);
    *end = ini->count;
    return ini->count - 1;
}

int WritePrivateProfileStringA(const char *app, const char *key, const char *val, const char *file)
{
    if (!app) return 0;
    ini_t ini; ini_load(file, &ini);
    int end, s;
    if (!key) {
        s = find_section(&ini, app, &end);
        if (s >= 0) ini_remove(&ini, s, end);
    } else if (!val) {
        s = find_section(&ini, app, &end);
        int i = s >= 0 ? find_key(&ini, s, end, key) : -1;
        if (i >= 0) ini_remove(&ini, i, i + 1);
    } else {
        s = ensure_section(&ini, app, &end);
        char *line = malloc(strlen(key) + strlen(val) + 2);
        sprintf(line, "%s=%s", key, val);
        int i = find_key(&ini, s, end, key);
        if (i >= 0) { free(ini.lines[i]); ini.lines[i] = line; }
        else {
            /* after the section's last non-blank line */
            int at = end;
            while (at > s + 1 && *trim(ini.lines[at - 1]) == 0) at--;
            ini_insert(&ini, at, line);
            free(line);
        }
    }
    int ok = ini_save(file, &ini);
    ini_free(&ini);
    return ok;
}

/* data: "key=value\0key=value\0\0"; replaces the whole section. */
int WritePrivateProfileSectionA(const char *app, const char *data, const char *file)
{
    if (!app) return 0;
    ini_t ini; ini_load(file, &ini);
    int end, s = find_section(&ini, app, &end);
    if (s >= 0) ini_remove(&ini, s + 1, end);
    else s = ensure_section(&ini, app, &end);
    int at = s + 1;
    if (data)
        for (const char *p = data; *p; p += strlen(p) + 1) ini_insert(&ini, at++, p);
    int ok = ini_save(file, &ini);
    ini_free(&ini);
    return ok;
}

int GetWindowsDirectory(char *buf, unsigned int size)
{
    const char *win = getenv("WINDIR");
    if (!win) win = "/";
    int n = (int)strlen(win);
    if ((unsigned)n + 1 > size) return n + 1;
    strcpy(buf, win);
    return n;
}
int GetWindowsDirectoryA(char *buf, unsigned int size) { return GetWindowsDirectory(buf, size); }

void *LoadLibraryA(const char *file)
{
    char *path = local_path(file);
    struct stat st;
    void *h = NULL;
    if (stat(path, &st) == 0) {
        h = dlopen(path, RTLD_NOW);
        if (!h) h = (void *)(intptr_t)1;  /* a file that is no Linux library still counts as loaded */
    }
    free(path);
    return h;
}

int FreeLibrary(void *h)
{
    if (h && h != (void *)(intptr_t)1) dlclose(h);
    return h != NULL;
}

/* ---------- user32 on X ---------- */

static Display *open_display(void)
{
    static int init;
    if (!init) { XInitThreads(); init = 1; }
    return getenv("DISPLAY") ? XOpenDisplay(NULL) : NULL;
}

static int matches(Display *d, Window w, const char *cls, const char *caption)
{
    if (caption) {
        char *name = NULL;
        int ok = XFetchName(d, w, &name) && name && strcmp(name, caption) == 0;
        if (name) XFree(name);
        if (!ok) return 0;
    }
    if (cls) {
        XClassHint hint = { 0 };
        int ok = XGetClassHint(d, w, &hint) &&
                 ((hint.res_class && strcasecmp(hint.res_class, cls) == 0) ||
                  (hint.res_name && strcasecmp(hint.res_name, cls) == 0));
        if (hint.res_name) XFree(hint.res_name);
        if (hint.res_class) XFree(hint.res_class);
        if (!ok) return 0;
    }
    return 1;
}

static Window search(Display *d, Window parent, const char *cls, const char *caption, int depth)
{
    Window root, par, *kids = NULL, found = 0;
    unsigned int n = 0;
    if (!XQueryTree(d, parent, &root, &par, &kids, &n)) return 0;
    for (unsigned int i = 0; i < n && !found; i++)
        if (matches(d, kids[i], cls, caption)) found = kids[i];
    /* a window manager puts top-level windows inside its frames */
    for (unsigned int i = 0; i < n && !found && depth < 2; i++)
        found = search(d, kids[i], cls, caption, depth + 1);
    if (kids) XFree(kids);
    return found;
}

int FindWindow(const char *cls, const char *caption)
{
    if (!cls && !caption) return 0;
    Display *d = open_display();
    if (!d) return 0;
    Window w = search(d, DefaultRootWindow(d), cls, caption, 0);
    XCloseDisplay(d);
    return (int)w;
}
int FindWindowA(const char *cls, const char *caption) { return FindWindow(cls, caption); }

int IsWindowVisible(int hwnd)
{
    Display *d = open_display();
    if (!d) return 0;
    XWindowAttributes a;
    int ok = hwnd && XGetWindowAttributes(d, (Window)hwnd, &a) && a.map_state == IsViewable;
    XCloseDisplay(d);
    return ok;
}

int ShowWindow(int hwnd, int cmd)
{
    Display *d = open_display();
    if (!d) return 0;
    int was = 0;
    XWindowAttributes a;
    if (hwnd && XGetWindowAttributes(d, (Window)hwnd, &a)) {
        was = a.map_state == IsViewable;
        if (cmd == 0) XUnmapWindow(d, (Window)hwnd);
        else XMapRaised(d, (Window)hwnd);
        XSync(d, False);
    }
    XCloseDisplay(d);
    return was;
}

int SetForegroundWindow(int hwnd)
{
    Display *d = open_display();
    if (!d) return 0;
    XWindowAttributes a;
    int ok = hwnd && XGetWindowAttributes(d, (Window)hwnd, &a);
    if (ok) { XRaiseWindow(d, (Window)hwnd); XSync(d, False); }
    XCloseDisplay(d);
    return ok;
}

int RegisterWindowMessageA(const char *msg)
{
    Display *d = open_display();
    if (!d || !msg) return 0;
    Atom a = XInternAtom(d, msg, False);
    XCloseDisplay(d);
    return (int)a;
}

int PostMessageA(int hwnd, int msg, int wparam, int lparam)
{
    if (!hwnd) return 0;
    Display *d = open_display();
    if (!d) return 0;
    XEvent e;
    memset(&e, 0, sizeof e);
    e.xclient.type = ClientMessage;
    e.xclient.window = (Window)hwnd;
    e.xclient.message_type = (Atom)msg;
    e.xclient.format = 32;
    e.xclient.data.l[0] = wparam;
    e.xclient.data.l[1] = lparam;
    int ok = XSendEvent(d, (Window)hwnd, False, NoEventMask, &e) != 0;
    XSync(d, False);
    XCloseDisplay(d);
    return ok;
}

int SendMessage(int hwnd, unsigned int msg, int wparam, int lparam)
{
    return PostMessageA(hwnd, (int)msg, wparam, lparam);
}

/* ---------- shell32 ---------- */

/* Splits a command line as Windows does: spaces separate, quotes group, 2n backslashes before a
 * quote give n and open/close the quote, 2n+1 give n and a literal quote. */
static int split_args(const char *s, char **argv, int max)
{
    int argc = 0;
    while (s && *s && argc < max) {
        while (*s == ' ' || *s == '\t') s++;
        if (!*s) break;
        char *out = malloc(strlen(s) + 1), *o = out;
        int quoted = 0;
        while (*s && (quoted || (*s != ' ' && *s != '\t'))) {
            int bs = 0;
            while (*s == '\\') { bs++; s++; }
            if (*s == '"') {
                for (int i = 0; i < bs / 2; i++) *o++ = '\\';
                if (bs % 2) *o++ = '"';
                else if (quoted && s[1] == '"') { *o++ = '"'; s++; }
                else quoted = !quoted;
                s++;
            } else {
                for (int i = 0; i < bs; i++) *o++ = '\\';
                if (*s) *o++ = *s++;
            }
        }
        *o = 0;
        argv[argc++] = out;
    }
    return argc;
}

static int spawn(char **argv, const char *dir)
{
    pid_t pid = fork();
    if (pid < 0) return 0;
    if (pid == 0) {
        if (fork() == 0) {
            if (dir) { char *p = local_path(dir); if (chdir(p) != 0) _exit(127); }
            execvp(argv[0], argv);
            _exit(127);
        }
        _exit(0);
    }
    waitpid(pid, NULL, 0);
    return 1;
}

int ShellExecute(int hwnd, const char *op, const char *file, const char *params, const char *dir, int show)
{
    if (!file || !*file) return 2;
    if (op && *op && strcasecmp(op, "open") != 0) return 31;
    char *path = local_path(file);
    struct stat st;
    if (stat(path, &st) != 0) {
        char *slash = strrchr(path, '/');
        int ret = 2;
        if (slash && slash != path) {
            *slash = 0;
            if (stat(path, &st) != 0) ret = 3;
        }
        free(path);
        return ret;
    }
    char *argv[260];
    int argc = 0;
    char magic[2] = { 0 };
    FILE *f = fopen(path, "rb");
    if (f) { if (fread(magic, 1, 2, f) != 2) magic[0] = 0; fclose(f); }
    if (magic[0] == 'M' && magic[1] == 'Z') {
        argv[argc++] = "mono";
        argv[argc++] = path;
    } else if (access(path, X_OK) == 0 && !S_ISDIR(st.st_mode)) {
        argv[argc++] = path;
    } else {
        const char *viewer = getenv("MA5_VIEWER");
        if (!viewer || !*viewer) { free(path); return 31; }
        argc = split_args(viewer, argv, 250);
        argv[argc++] = path;
        params = NULL;
    }
    argc += split_args(params, argv + argc, 250);
    argv[argc] = NULL;
    int ok = spawn(argv, dir);
    free(path);
    return ok ? 42 : 0;
}
int ShellExecuteA(int hwnd, const char *op, const char *file, const char *params, const char *dir, int show)
{
    return ShellExecute(hwnd, op, file, params, dir, show);
}

/* ---------- hhctrl.ocx ---------- */

int HtmlHelpA(int hwnd, const char *file, int cmd, const char *data)
{
    /* HH_DISPLAY_TOPIC (0) gives the topic as a string; other commands pass numbers */
    const char *topic = cmd == 0 && data ? data : "";
    fprintf(stderr, "HtmlHelp: show topic '%s' of '%s' (command %d)\n", topic, file ? file : "", cmd);
    char *log = local_path("HtmlHelp.log");
    FILE *f = fopen(log, "a");
    if (f) { fprintf(f, "%s|%s|%d\n", file ? file : "", topic, cmd); fclose(f); }
    free(log);
    return 0;
}
