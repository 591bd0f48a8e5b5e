/*
 * Stand-in for the Windows kernel32 private-profile (INI file) functions that
 * 004_LorroVel calls through [DllImport("kernel32")]: GetPrivateProfileString,
 * GetPrivateProfileInt and WritePrivateProfileString. LorroVel.csproj builds it
 * as libkernel32.so beside LorroVel.exe, which is the name Mono loads for
 * "kernel32". Sections and keys match without regard to case, values are
 * trimmed; only the calls LorroVel makes (a section and a key) are handled.
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

static char *read_file(const char *path, long *len)
{
    FILE *f = fopen(path, "rb");
    char *buf;
    *len = 0;
    if (!f)
        return NULL;
    fseek(f, 0, SEEK_END);
    *len = ftell(f);
    fseek(f, 0, SEEK_SET);
    buf = malloc(*len + 1);
    if (buf && fread(buf, 1, *len, f) != (size_t)*len) {
        free(buf);
        buf = NULL;
    }
    fclose(f);
    if (buf)
        buf[*len] = 0;
    return buf;
}

static int same(const char *s, const char *e, const char *name)
{
    while (s < e && isspace((unsigned char)*s)) s++;
    while (e > s && isspace((unsigned char)e[-1])) e--;
    return (size_t)(e - s) == strlen(name) && strncasecmp(s, name, e - s) == 0;
}

/* Looks for key in [section]. On a hit, [*ls, *le) is the key's line (without its
 * line end) and [*vs, *ve) its trimmed value. *ins is where a new key of the section
 * goes (after its last entry), or -1 when the section is missing. */
static int find(const char *buf, long len, const char *section, const char *key,
                long *ls, long *le, long *vs, long *ve, long *ins)
{
    long p = 0, s, e, t, eq;
    int in = 0;
    *ins = -1;
    while (p < len) {
        s = p;
        while (p < len && buf[p] != '\n') p++;
        e = (p > s && buf[p - 1] == '\r') ? p - 1 : p;
        if (p < len) p++;
        for (t = s; t < e && isspace((unsigned char)buf[t]); t++);
        if (t < e && buf[t] == '[') {
            const char *close = memchr(buf + t, ']', e - t);
            in = close && same(buf + t + 1, close, section);
            if (in) *ins = p;
            continue;
        }
        if (!in || t == e || buf[t] == ';')
            continue;
        *ins = p;
        for (eq = t; eq < e && buf[eq] != '='; eq++);
        if (eq < e && same(buf + t, buf + eq, key)) {
            *ls = s; *le = e;
            for (*vs = eq + 1; *vs < e && isspace((unsigned char)buf[*vs]); (*vs)++);
            for (*ve = e; *ve > *vs && isspace((unsigned char)buf[*ve - 1]); (*ve)--);
            return 1;
        }
    }
    return 0;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *ret, int size, const char *file)
{
    long len, ls, le, vs, ve, ins, n;
    char *buf = read_file(file, &len);
    const char *v = def ? def : "";
    if (size <= 0) {
        free(buf);
        return 0;
    }
    if (buf && find(buf, len, section, key, &ls, &le, &vs, &ve, &ins)) {
        v = buf + vs;
        n = ve - vs;
    } else {
        n = strlen(v);
    }
    if (n > size - 1)
        n = size - 1;
    memcpy(ret, v, n);
    ret[n] = 0;
    free(buf);
    return (int)n;
}

int GetPrivateProfileInt(const char *section, const char *key, int def, const char *file)
{
    char value[64];
    if (GetPrivateProfileString(section, key, "", value, sizeof value, file) == 0)
        return def;
    return (int)strtol(value, NULL, 10);
}

long WritePrivateProfileString(const char *section, const char *key, const char *val,
                               const char *file)
{
    long len, ls, le, vs, ve, ins, at, end;
    char *buf = read_file(file, &len);
    const char *eol = (buf && strstr(buf, "\r\n")) ? "\r\n" : "\n";
    int lead = 0;
    FILE *f;
    if (!buf) {
        buf = calloc(1, 1);
        len = 0;
    }
    if (find(buf, len, section, key, &ls, &le, &vs, &ve, &ins)) {
        at = ls;
        end = le;
    } else {
        at = end = ins >= 0 ? ins : len;
        lead = at > 0 && buf[at - 1] != '\n';
    }
    f = fopen(file, "wb");
    if (!f) {
        free(buf);
        return 0;
    }
    fwrite(buf, 1, at, f);
    if (lead)
        fputs(eol, f);
    if (ins < 0)
        fprintf(f, "[%s]%s", section, eol);
    fprintf(f, "%s=%s", key, val);
    if (end == at)
        fputs(eol, f);
    fwrite(buf + end, 1, len - end, f);
    free(buf);
    return fclose(f) == 0;
}
