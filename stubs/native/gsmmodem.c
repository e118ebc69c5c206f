/* Stand-in for the GSM modem (an MC35 in text mode) that MA5Server drives; no modem is on this
 * machine. It makes a pty, links the server's COM<n> name to it and answers the AT commands
 * cMC35 sends:
 *   AT+CMGF=1 -> OK;  AT+CMGS="<number>",129 -> "> ", the text up to Ctrl-Z, +CMGS: <n>, OK;
 *   AT+CMGL=ALL -> each stored message as +CMGL: <idx>,"REC UNREAD","<number>",,"<time>" and its
 *   text, then OK;  AT+CMGD=<idx> -> OK (ERROR for no such message);  anything else -> ERROR.
 * Usage: gsmmodem <link, e.g. run/COM7> <folder>. In the folder:
 *   sent.txt    each text it "sent", one per line: <number><TAB><text, line breaks as \n>
 *   inbox/      a file dropped here (first line the sender's number, the rest the text) becomes a
 *               received message
 *   error_once  while this file exists the next text is answered ERROR, and the file is removed
 *   modem.log   what it was sent and what it answered */
#define _XOPEN_SOURCE 600
#define _DEFAULT_SOURCE
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <fcntl.h>
#include <unistd.h>
#include <poll.h>
#include <time.h>
#include <dirent.h>
#include <termios.h>
#include <sys/stat.h>

typedef struct { int idx; char number[64]; char *text; char stamp[32]; } sms_t;

static sms_t inbox[256];
static int count, next_idx = 1, sent_count;
static int master = -1;
static const char *dir;
static char cmd[8192];
static size_t cmd_len;
static int in_text;          /* after "> ": collecting the text until Ctrl-Z */
static char number[64];

static void logf_(const char *what, const char *s)
{
    char path[4096];
    snprintf(path, sizeof path, "%s/modem.log", dir);
    FILE *f = fopen(path, "a");
    if (!f) return;
    fprintf(f, "%s ", what);
    for (; *s; s++) fputs(*s == '\r' ? "<CR>" : *s == '\n' ? "<LF>" : *s == 26 ? "<^Z>" : (char[]){ *s, 0 }, f);
    fputc('\n', f);
    fclose(f);
}

static void reply(const char *s)
{
    logf_("<-", s);
    if (write(master, s, strlen(s)) < 0) perror("gsmmodem: write");
}

static void store_sent(const char *text)
{
    char path[4096];
    snprintf(path, sizeof path, "%s/sent.txt", dir);
    FILE *f = fopen(path, "a");
    if (!f) return;
    fprintf(f, "%s\t", number);
    for (const char *p = text; *p; p++) {
        if (*p == '\r' && p[1] == '\n') continue;           /* the line's CR LF is one break */
        if (*p == '\r' || *p == '\n') fputs("\\n", f);
        else fputc(*p, f);
    }
    fputc('\n', f);
    fclose(f);
}

static int error_once(void)
{
    char path[4096];
    snprintf(path, sizeof path, "%s/error_once", dir);
    return unlink(path) == 0;
}

static void command(char *c)
{
    logf_("->", c);
    char reply_buf[65536];
    if (strcasecmp(c, "AT") == 0 || strcasecmp(c, "AT+CMGF=1") == 0) { reply("\r\nOK\r\n"); return; }
    if (strncasecmp(c, "AT+CMGS=\"", 9) == 0) {
        char *q = strchr(c + 9, '"');
        if (!q) { reply("\r\nERROR\r\n"); return; }
        snprintf(number, sizeof number, "%.*s", (int)(q - c - 9), c + 9);
        in_text = 1;
        cmd_len = 0;
        reply("\r\n> ");
        return;
    }
    if (strcasecmp(c, "AT+CMGL=ALL") == 0 || strcasecmp(c, "AT+CMGL=\"ALL\"") == 0) {
        size_t n = 0;
        for (int i = 0; i < count; i++)
            n += snprintf(reply_buf + n, sizeof reply_buf - n, "\r\n+CMGL: %d,\"REC UNREAD\",\"%s\",,\"%s\"\r\n%s",
                          inbox[i].idx, inbox[i].number, inbox[i].stamp, inbox[i].text);
        snprintf(reply_buf + n, sizeof reply_buf - n, "\r\n\r\nOK\r\n");
        reply(reply_buf);
        return;
    }
    if (strncasecmp(c, "AT+CMGD=", 8) == 0) {
        int idx = atoi(c + 8);
        for (int i = 0; i < count; i++)
            if (inbox[i].idx == idx) {
                free(inbox[i].text);
                memmove(inbox + i, inbox + i + 1, sizeof(sms_t) * (count - i - 1));
                count--;
                reply("\r\nOK\r\n");
                return;
            }
        reply("\r\nERROR\r\n");
        return;
    }
    reply("\r\nERROR\r\n");
}

static void take(const char *buf, ssize_t n)
{
    for (ssize_t i = 0; i < n; i++) {
        char ch = buf[i];
        if (in_text) {
            if (ch == 26 || ch == 27) {
                cmd[cmd_len] = 0;
                in_text = 0;
                cmd_len = 0;
                logf_("-> text", cmd);
                if (ch == 27) { reply("\r\nOK\r\n"); continue; }
                if (error_once()) { reply("\r\nERROR\r\n"); continue; }
                store_sent(cmd);
                char r[64];
                snprintf(r, sizeof r, "\r\n+CMGS: %d\r\n\r\nOK\r\n", ++sent_count);
                reply(r);
            } else if (cmd_len < sizeof cmd - 1) cmd[cmd_len++] = ch;
            continue;
        }
        if (ch == '\r' || ch == '\n') {
            cmd[cmd_len] = 0;
            if (cmd_len) command(cmd);
            cmd_len = 0;
        } else if (cmd_len < sizeof cmd - 1) cmd[cmd_len++] = ch;
    }
}

/* Files dropped in inbox/ become received messages. */
static void read_inbox(void)
{
    char path[4096];
    snprintf(path, sizeof path, "%s/inbox", dir);
    DIR *d = opendir(path);
    if (!d) return;
    struct dirent *e;
    while ((e = readdir(d)) && count < 256) {
        if (e->d_name[0] == '.') continue;
        char file[8192];
        snprintf(file, sizeof file, "%s/%s", path, e->d_name);
        FILE *f = fopen(file, "r");
        if (!f) continue;
        sms_t *m = &inbox[count];
        char line[1024] = "";
        if (!fgets(line, sizeof line, f)) line[0] = 0;
        line[strcspn(line, "\r\n")] = 0;
        snprintf(m->number, sizeof m->number, "%s", line);
        char text[4096] = "";
        size_t n = fread(text, 1, sizeof text - 1, f);
        text[n] = 0;
        while (n && (text[n - 1] == '\n' || text[n - 1] == '\r')) text[--n] = 0;
        fclose(f);
        unlink(file);
        m->text = strdup(text);
        m->idx = next_idx++;
        time_t t = time(NULL);
        strftime(m->stamp, sizeof m->stamp, "%y/%m/%d,%H:%M:%S+00", localtime(&t));
        count++;
        logf_("inbox", m->text);
    }
    closedir(d);
}

int main(int argc, char **argv)
{
    if (argc < 3) { fprintf(stderr, "usage: gsmmodem <link> <folder>\n"); return 2; }
    dir = argv[2];
    char path[4096];
    snprintf(path, sizeof path, "%s/inbox", dir);
    mkdir(dir, 0755);
    mkdir(path, 0755);
    master = posix_openpt(O_RDWR | O_NOCTTY);
    if (master < 0 || grantpt(master) || unlockpt(master)) { perror("gsmmodem: pty"); return 1; }
    const char *slave = ptsname(master);
    /* raw line, as a serial port is; the server's own open keeps its settings */
    int s = open(slave, O_RDWR | O_NOCTTY);
    struct termios t;
    if (s >= 0 && tcgetattr(s, &t) == 0) { cfmakeraw(&t); tcsetattr(s, TCSANOW, &t); }
    unlink(argv[1]);
    if (symlink(slave, argv[1])) { perror("gsmmodem: link"); return 1; }
    printf("gsmmodem: %s -> %s, files in %s\n", argv[1], slave, dir);
    fflush(stdout);
    for (;;) {
        struct pollfd p = { master, POLLIN, 0 };
        int r = poll(&p, 1, 300);
        if (r > 0 && (p.revents & POLLIN)) {
            char buf[4096];
            ssize_t n = read(master, buf, sizeof buf);
            if (n > 0) take(buf, n);
        }
        read_inbox();
    }
}
