/* Stand-in for the Windows API (kernel32, user32, gdi32) that the NorvoZo library calls, for Linux.
   Built into libwin32.so by 002_NorvoZo/NorvoZo.csproj and bound through NorvoZo.dll.config (Mono dllmap).
   Memory and handles stay below 2 GiB, since the library keeps them in 32-bit ints. The last error is errno. */
#define _GNU_SOURCE
#include <errno.h>
#include <fcntl.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/mman.h>
#include <sys/stat.h>
#include <unistd.h>

typedef unsigned U;
typedef uint16_t W;
typedef intptr_t (*WndProc)(void *, U, uintptr_t, intptr_t);
typedef int (*RecordProc)(void *, int *, void *, int, intptr_t);
enum { DCK = 3, MDC = 4, PAL = 5, BMP = 7, MF = 9, EMF = 13, WND = 20, MOD, FIL, CLS, CFMT, HEAP };
typedef struct { int type, refs, parent, x, y, cx, cy, mode, extra[4]; void *data, *proc; U size; char *name; } Obj;
static Obj objs[4096];
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static char *base, *top, *end;
static void *freed[28];
static U errorMode;
static struct { U format; void *data; } clip[32];
static int clipCount, clipOpen;
static intptr_t clipOwner, clipOpener;

static void *fail(int code) { errno = code; return 0; }
static int failed(int code) { errno = code; return 0; }
static int idx(void *h) { return (int)((uintptr_t)h - 0x10000); }
static Obj *get(void *h, int type)
{
	uintptr_t i = (uintptr_t)h - 0x10000;
	return i > 0 && i < 4096 && objs[i].type && (!type || objs[i].type == type) ? &objs[i] : 0;
}
static void *add(int type)
{
	pthread_mutex_lock(&lock);
	for (int i = 1; i < 4096; i++)
		if (!objs[i].type) {
			memset(&objs[i], 0, sizeof(Obj));
			objs[i].type = type;
			objs[i].refs = 1;
			pthread_mutex_unlock(&lock);
			return (void *)(uintptr_t)(0x10000 + i);
		}
	pthread_mutex_unlock(&lock);
	return fail(8);
}
static void drop(Obj *o) { free(o->name); o->type = 0; }
static Obj *find(int type, const char *name)
{
	for (int i = 1; i < 4096; i++)
		if (objs[i].type == type && name && !strcasecmp(objs[i].name, name)) return &objs[i];
	return 0;
}

/* Heap: power-of-two blocks with a 16-byte header, carved from one region mapped below 2 GiB. */
static void *lowalloc(U n)
{
	int k = 0;
	while ((16u << k) < n) k++;
	if (k > 23) return fail(8);
	pthread_mutex_lock(&lock);
	for (uintptr_t hint = 0x40000000; !base && hint; hint -= 0x10000000) {
		char *p = mmap((void *)hint, 1 << 28, PROT_READ | PROT_WRITE, MAP_PRIVATE | MAP_ANONYMOUS | MAP_NORESERVE | MAP_FIXED_NOREPLACE, -1, 0);
		if (p == MAP_FAILED) continue;
		if ((uintptr_t)p + (1 << 28) <= 0x80000000u) base = top = p, end = p + (1 << 28);
		else munmap(p, 1 << 28);
	}
	U *h = freed[k];
	if (h) freed[k] = *(void **)(h + 2);
	else if (top && top + 16 + (16u << k) <= end) h = (U *)top, top += 16 + (16u << k);
	pthread_mutex_unlock(&lock);
	if (!h) return fail(8);
	h[0] = n;
	h[1] = k;
	memset(h + 4, 0, 16u << k);
	return h + 4;
}
static int inheap(void *p) { return (char *)p >= base + 16 && (char *)p < top; }
static int lowfree(void *p)
{
	if (!inheap(p)) return failed(6);
	U *h = (U *)p - 4;
	pthread_mutex_lock(&lock);
	*(void **)(h + 2) = freed[h[1]];
	freed[h[1]] = h;
	pthread_mutex_unlock(&lock);
	return 1;
}
static void *lowrealloc(void *p, U n)
{
	if (!inheap(p)) return fail(6);
	U *h = (U *)p - 4;
	if ((16u << h[1]) >= n) {
		if (n > h[0]) memset((char *)p + h[0], 0, n - h[0]);
		h[0] = n;
		return p;
	}
	void *q = lowalloc(n);
	if (q) memcpy(q, p, h[0]), lowfree(p);
	return q;
}

void *GetProcessHeap(void)
{
	static void *heap;
	return heap ? heap : (heap = add(HEAP));
}
void *HeapAlloc(void *heap, U flags, U n) { return get(heap, HEAP) ? lowalloc(n) : fail(6); }
void *HeapReAlloc(void *heap, U flags, void *p, U n) { return get(heap, HEAP) ? lowrealloc(p, n) : fail(6); }
int HeapFree(void *heap, U flags, void *p) { return get(heap, HEAP) && lowfree(p); }
void *GlobalAlloc(U flags, U n) { return lowalloc(n); }
void *GlobalLock(void *h) { return inheap(h) ? h : fail(6); }
int GlobalUnlock(void *h) { errno = 0; return 0; }
U GlobalSize(void *h) { return inheap(h) ? ((U *)h)[-4] : failed(6); }
void *GlobalFree(void *h) { return !h || lowfree(h) ? 0 : h; }
void *LocalAlloc(U flags, U n) { return lowalloc(n); }
void *LocalFree(void *h) { return !h || lowfree(h) ? 0 : h; }

/* Text: the ANSI code page of this stand-in is UTF-8. */
int WideCharToMultiByte(U cp, U flags, const W *s, int n, char *d, int cap, const char *def, int *usedDef)
{
	int o = 0;
	if (n < 0) for (n = 0; s[n++];);
	for (int i = 0; i < n; i++) {
		U c = s[i];
		unsigned char b[4];
		int k;
		if (c >= 0xD800 && c < 0xDC00 && i + 1 < n) c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
		if (c < 0x80) b[0] = c, k = 1;
		else if (c < 0x800) b[0] = 0xC0 | c >> 6, b[1] = 0x80 | (c & 63), k = 2;
		else if (c < 0x10000) b[0] = 0xE0 | c >> 12, b[1] = 0x80 | (c >> 6 & 63), b[2] = 0x80 | (c & 63), k = 3;
		else b[0] = 0xF0 | c >> 18, b[1] = 0x80 | (c >> 12 & 63), b[2] = 0x80 | (c >> 6 & 63), b[3] = 0x80 | (c & 63), k = 4;
		if (cap) {
			if (o + k > cap) return failed(122);
			memcpy(d + o, b, k);
		}
		o += k;
	}
	if (usedDef) *usedDef = 0;
	return o;
}
int MultiByteToWideChar(U cp, U flags, const unsigned char *s, int n, W *d, int cap)
{
	int o = 0;
	if (n < 0) n = strlen((const char *)s) + 1;
	for (int i = 0; i < n;) {
		U c = s[i++];
		int k = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0, m;
		if (k) c &= 0x3F >> k;
		while (k-- > 0 && i < n) c = c << 6 | (s[i++] & 63);
		m = c >= 0x10000 ? 2 : 1;
		if (cap) {
			if (o + m > cap) return failed(122);
			if (m == 2) d[o] = 0xD800 + ((c - 0x10000) >> 10), d[o + 1] = 0xDC00 + (c & 0x3FF);
			else d[o] = c;
		}
		o += m;
	}
	return o;
}
static char *u8(const W *s)
{
	if (!s) return 0;
	int n = WideCharToMultiByte(0, 0, s, -1, 0, 0, 0, 0);
	char *d = malloc(n);
	WideCharToMultiByte(0, 0, s, -1, d, n, 0, 0);
	return d;
}
static U wide(const char *s, int n, W *d, U cap)
{
	int r = MultiByteToWideChar(0, 0, (const unsigned char *)s, n, d, cap);
	if (!r && cap) d[0] = 0;
	return r;
}
static char *path(const char *s)
{
	char *p = s ? strdup(s) : 0;
	for (char *q = p; q && *q; q++) if (*q == '\\') *q = '/';
	return p;
}
int lstrlenA(const char *s) { return s ? strlen(s) : 0; }
int lstrlenW(const W *s)
{
	int n = 0;
	while (s && s[n]) n++;
	return n;
}
char *CharNextA(char *p)
{
	if (!*p) return p;
	p++;
	while ((*p & 0xC0) == 0x80) p++;
	return p;
}
int MulDiv(int a, int b, int c)
{
	if (!c) return -1;
	long long p = (long long)a * b * (c < 0 ? -1 : 1), q = c < 0 ? -(long long)c : c, r = (p >= 0 ? p + q / 2 : p - q / 2) / q;
	return r > INT32_MAX || r < INT32_MIN ? -1 : (int)r;
}
U GetVersion(void) { return 19041u << 16 | 10; }
U SetErrorMode(U mode)
{
	U old = errorMode;
	errorMode = mode;
	return old;
}

/* Modules: a table of the files loaded, by path, with reference counts. */
void *LoadLibraryA(const char *name)
{
	char *p = path(name);
	Obj *o = find(MOD, p);
	void *h = 0;
	if (o) o->refs++, h = (void *)(uintptr_t)(0x10000 + (o - objs));
	else if (p && !access(p, R_OK) && (h = add(MOD))) get(h, 0)->name = p, p = 0;
	else errno = 126;
	free(p);
	return h;
}
void *LoadLibraryW(const W *name)
{
	char *a = u8(name);
	void *h = LoadLibraryA(a);
	free(a);
	return h;
}
int FreeLibrary(void *h)
{
	Obj *o = get(h, MOD);
	if (!o) return failed(6);
	if (!--o->refs) drop(o);
	return 1;
}
U GetModuleFileNameA(void *h, char *buf, U size)
{
	Obj *o = get(h, MOD);
	char self[4096] = "";
	if (!o && (h || readlink("/proc/self/exe", self, sizeof self - 1) < 0)) return failed(126);
	U n = snprintf(buf, size, "%s", o ? o->name : self);
	if (n >= size) n = size ? size - 1 : 0;
	for (U i = 0; i < n; i++) if (buf[i] == '/') buf[i] = '\\';
	return n;
}
U GetModuleFileNameW(void *h, W *buf, U size)
{
	char a[4096];
	U n = GetModuleFileNameA(h, a, sizeof a);
	return n ? wide(a, n + 1, buf, size) - 1 : 0;
}

/* Files. */
static int winerror(void) { return errno == ENOENT ? 2 : errno == ENOTDIR ? 3 : errno == EACCES ? 5 : errno == EEXIST ? 183 : 31; }
void *CreateFileA(const char *name, U access, U share, void *sa, U disposition, U attributes, void *template)
{
	static const int how[] = { 0, O_CREAT | O_EXCL, O_CREAT | O_TRUNC, 0, O_CREAT, O_TRUNC };
	char *p = path(name);
	int rw = (access & 0xC0000000u) == 0xC0000000u ? O_RDWR : access & 0x40000000u ? O_WRONLY : O_RDONLY;
	int fd = p && disposition >= 1 && disposition <= 5 ? open(p, rw | how[disposition], 0666) : -1;
	free(p);
	if (fd < 0) return errno = winerror(), (void *)-1;
	void *h = add(FIL);
	if (!h) return close(fd), (void *)-1;
	get(h, 0)->mode = fd;
	return h;
}
void *CreateFileW(const W *name, U access, U share, void *sa, U disposition, U attributes, void *template)
{
	char *a = u8(name);
	void *h = CreateFileA(a, access, share, sa, disposition, attributes, template);
	free(a);
	return h;
}
int ReadFile(void *h, void *buf, U n, U *done, void *overlapped)
{
	Obj *o = get(h, FIL);
	ssize_t r = o ? read(o->mode, buf, n) : -1;
	if (done) *done = r < 0 ? 0 : r;
	return r < 0 ? failed(o ? winerror() : 6) : 1;
}
U GetFileSize(void *h, U *high)
{
	Obj *o = get(h, FIL);
	struct stat st;
	if (!o || fstat(o->mode, &st)) return errno = 6, 0xFFFFFFFFu;
	if (high) *high = (uint64_t)st.st_size >> 32;
	return (U)st.st_size;
}
int CloseHandle(void *h)
{
	Obj *o = get(h, FIL);
	if (!o) return failed(6);
	close(o->mode);
	drop(o);
	return 1;
}
U GetFileAttributesA(const char *name)
{
	char *p = path(name);
	struct stat st;
	int r = p ? stat(p, &st) : -1;
	free(p);
	return r ? errno = winerror(), 0xFFFFFFFFu : S_ISDIR(st.st_mode) ? 16 : 128;
}
U GetFileAttributesW(const W *name)
{
	char *a = u8(name);
	U r = GetFileAttributesA(a);
	free(a);
	return r;
}
int CreateDirectoryA(const char *name, void *sa)
{
	char *p = path(name);
	int r = p ? mkdir(p, 0777) : -1;
	free(p);
	return r ? failed(winerror()) : 1;
}
int CreateDirectoryW(const W *name, void *sa)
{
	char *a = u8(name);
	int r = CreateDirectoryA(a, sa);
	free(a);
	return r;
}
static char *trim(char *s)
{
	while (*s == ' ' || *s == '\t') s++;
	for (char *e = s + strlen(s); e > s && strchr(" \t\r\n", e[-1]); *--e = 0);
	return s;
}
U GetPrivateProfileStringA(const char *section, const char *key, const char *def, char *buf, U size, const char *file)
{
	char *p = path(file), line[1024], current[256] = "";
	FILE *f = p ? fopen(p, "r") : 0;
	U o = 0;
	int found = 0;
	free(p);
	if (!size) return 0;
	while (f && !found && fgets(line, sizeof line, f)) {
		char *s = trim(line), *eq = strchr(s, '=');
		if (*s == '[' && strchr(s, ']')) *strchr(s, ']') = 0, snprintf(current, sizeof current, "%s", s + 1);
		else if (*s != ';' && eq && section && !strcasecmp(current, section)) {
			*eq = 0;
			char *k = trim(s), *v = trim(eq + 1);
			U n = strlen(k) + 1;
			if (key && !strcasecmp(k, key)) found = snprintf(buf, size, "%s", v) + 1;
			else if (!key && o + n + 1 <= size) memcpy(buf + o, k, n), o += n;
			else if (!key) found = 1, o = size >= 2 ? size - 2 : 0;
		}
	}
	if (f) fclose(f);
	else errno = 2;
	if (key && !found) snprintf(buf, size, "%s", def ? def : "");
	if (key) return strlen(buf);
	buf[o] = 0;
	if (o + 1 < size) buf[o + 1] = 0;
	return o;
}
U GetPrivateProfileStringW(const W *section, const W *key, const W *def, W *buf, U size, const W *file)
{
	char *s = u8(section), *k = u8(key), *d = u8(def), *f = u8(file), *t = malloc(size * 3 + 2);
	U n = GetPrivateProfileStringA(s, k, d, t, size * 3 + 2, f), r = wide(t, n + 1, buf, size);
	free(s), free(k), free(d), free(f), free(t);
	if (r) return r - 1;
	if (size) buf[0] = 0;
	if (size > 1) buf[1] = 0;
	return 0;
}

/* Windows and classes: a table of windows with their parent, position, size and window procedure. */
typedef struct { U style; WndProc proc; int classExtra, windowExtra; void *instance, *icon, *cursor, *background; const W *menu, *name; } WindowClass;
typedef struct { void *params, *instance, *menu, *parent; int cy, cx, y, x, style; const W *name, *className; U exStyle; } CreateStruct;
static intptr_t send(void *h, U message, uintptr_t w, intptr_t l)
{
	Obj *o = get(h, WND);
	return o && o->proc ? ((WndProc)o->proc)(h, message, w, l) : 0;
}
uint16_t RegisterClassW(const WindowClass *wc)
{
	char *name = u8(wc->name);
	void *h = find(CLS, name) ? fail(1410) : add(CLS);
	Obj *o = get(h, 0);
	if (!o) return free(name), 0;
	o->name = name;
	o->proc = (void *)wc->proc;
	return 0xC000 + idx(h);
}
int UnregisterClassA(const char *name, void *instance)
{
	Obj *c = find(CLS, name);
	if (!c) return failed(1411);
	for (int i = 1; i < 4096; i++)
		if (objs[i].type == WND && objs[i].mode == c - objs) return failed(1412);
	drop(c);
	return 1;
}
int UnregisterClassW(const W *name, void *instance)
{
	char *a = u8(name);
	int r = UnregisterClassA(a, instance);
	free(a);
	return r;
}
void *CreateWindowExA(U exStyle, const char *className, const char *title, U style, int x, int y, int cx, int cy, void *parent, void *menu, void *instance, void *params)
{
	Obj *c = find(CLS, className);
	if (!c) return fail(1407);
	if (parent ? !get(parent, WND) : (style & 0x40000000u) != 0) return fail(parent ? 1400 : 1406);
	void *h = add(WND);
	Obj *o = get(h, 0);
	if (!o) return 0;
	*o = (Obj){ WND, 1, parent ? idx(parent) : 0, x, y, cx, cy, c - objs, { 0 }, 0, c->proc };
	CreateStruct cs = { params, instance, menu, parent, cy, cx, y, x, style, 0, 0, exStyle };
	if (send(h, 1, 0, (intptr_t)&cs) == -1) return drop(o), fail(1400);
	send(h, 5, 0, (cy & 0xFFFF) << 16 | (cx & 0xFFFF));
	return h;
}
void *CreateWindowExW(U exStyle, const W *className, const W *title, U style, int x, int y, int cx, int cy, void *parent, void *menu, void *instance, void *params)
{
	char *c = u8(className), *t = u8(title);
	void *h = CreateWindowExA(exStyle, c, t, style, x, y, cx, cy, parent, menu, instance, params);
	free(c), free(t);
	return h;
}
intptr_t DefWindowProcW(void *h, U message, uintptr_t w, intptr_t l) { return 0; }
int SetWindowLongW(void *h, int index, int value)
{
	Obj *o = get(h, WND);
	if (!o || index < 0 || index > 12 || index % 4) return failed(o ? 1413 : 1400);
	int old = o->extra[index / 4];
	o->extra[index / 4] = value;
	return old;
}
int GetWindowLongW(void *h, int index)
{
	Obj *o = get(h, WND);
	return !o || index < 0 || index > 12 || index % 4 ? failed(o ? 1413 : 1400) : o->extra[index / 4];
}
void *GetParent(void *h)
{
	Obj *o = get(h, WND);
	return o && o->parent ? (void *)(uintptr_t)(0x10000 + o->parent) : fail(o ? 0 : 1400);
}
static void origin(Obj *o, int *x, int *y)
{
	for (*x = *y = 0; o; o = o->parent ? &objs[o->parent] : 0) *x += o->x, *y += o->y;
}
int GetWindowRect(void *h, int *r)
{
	Obj *o = get(h, WND);
	if (!o) return failed(1400);
	origin(o, &r[0], &r[1]);
	r[2] = r[0] + o->cx;
	r[3] = r[1] + o->cy;
	return 1;
}
int ScreenToClient(void *h, int *p)
{
	Obj *o = get(h, WND);
	int x, y;
	if (!o) return failed(1400);
	origin(o, &x, &y);
	p[0] -= x;
	p[1] -= y;
	return 1;
}
int RedrawWindow(void *h, const int *rect, void *region, U flags)
{
	if (!get(h, WND)) return failed(1400);
	if ((flags & 0x101) == 0x101) send(h, 15, 0, 0);
	return 1;
}

/* Device contexts. */
void *GetDC(void *h)
{
	if (h && !get(h, WND)) return fail(1400);
	void *dc = add(DCK);
	if (dc) get(dc, 0)->parent = h ? idx(h) : 0, get(dc, 0)->mode = 1;
	return dc;
}
int ReleaseDC(void *h, void *dc)
{
	Obj *o = get(dc, DCK);
	return o ? drop(o), 1 : 0;
}
void *BeginPaint(void *h, void *ps)
{
	void *dc = GetDC(h);
	memset(ps, 0, 72);
	*(void **)ps = dc;
	if (dc) GetWindowRect(h, (int *)((char *)ps + 12)), ((int *)ps)[5] -= ((int *)ps)[3], ((int *)ps)[6] -= ((int *)ps)[4], ((int *)ps)[3] = ((int *)ps)[4] = 0;
	return dc;
}
int EndPaint(void *h, void *ps) { return ReleaseDC(h, *(void **)ps); }
static Obj *dcOf(void *dc)
{
	Obj *o = get(dc, 0);
	return o && (o->type == DCK || o->type == MDC) ? o : fail(6);
}
int GetDeviceCaps(void *dc, int index)
{
	if (!dcOf(dc)) return 0;
	switch (index) {
	case 88: case 90: return 96;
	case 38: return 0x7E99;
	case 12: return 32;
	default: return 0;
	}
}
int SetStretchBltMode(void *dc, int mode)
{
	Obj *o = dcOf(dc);
	int old = o ? o->mode : 0;
	if (o) o->mode = mode;
	return old;
}
int StretchDIBits(void *dc, int x, int y, int cx, int cy, int sx, int sy, int scx, int scy, const void *bits, const void *info, U usage, U rop)
{
	return dcOf(dc) ? (scy < 0 ? -scy : scy) : 0;
}

/* Clipboard, kept in the process. */
U RegisterClipboardFormatA(const char *name)
{
	Obj *o = find(CFMT, name);
	void *h = o ? (void *)(uintptr_t)(0x10000 + (o - objs)) : name && *name ? add(CFMT) : fail(87);
	if (h && !o) get(h, 0)->name = strdup(name);
	return h ? 0xC000 + idx(h) : 0;
}
U RegisterClipboardFormatW(const W *name)
{
	char *a = u8(name);
	U r = RegisterClipboardFormatA(a);
	free(a);
	return r;
}
int OpenClipboard(int owner)
{
	if (clipOpen) return failed(5);
	clipOpen = 1;
	clipOpener = owner;
	return 1;
}
int CloseClipboard(void)
{
	if (!clipOpen) return failed(1418);
	clipOpen = 0;
	return 1;
}
int EmptyClipboard(void)
{
	if (!clipOpen) return failed(1418);
	while (clipCount) GlobalFree(clip[--clipCount].data);
	clipOwner = clipOpener;
	return 1;
}
static int clipIndex(U format)
{
	for (int i = 0; i < clipCount; i++) if (clip[i].format == format) return i;
	return -1;
}
void *SetClipboardData(U format, void *data)
{
	int i = clipIndex(format);
	if (!clipOpen) return fail(1418);
	if (i < 0 && clipCount == 32) return fail(8);
	if (i < 0) i = clipCount++;
	else GlobalFree(clip[i].data);
	clip[i].format = format;
	clip[i].data = data;
	return data;
}
void *GetClipboardData(U format)
{
	int i = clipIndex(format);
	return !clipOpen ? fail(1418) : i < 0 ? fail(1168) : clip[i].data;
}
int IsClipboardFormatAvailable(U format) { return clipIndex(format) >= 0; }
void *GetClipboardOwner(void) { return (void *)clipOwner; }

/* GDI objects: palettes, DIB sections, metafiles. */
static void *object(int type, const void *data, U size)
{
	void *copy = malloc(size ? size : 1), *h = copy ? add(type) : fail(8);
	if (!h) return free(copy), (void *)0;
	memcpy(copy, data, size);
	get(h, 0)->data = copy;
	get(h, 0)->size = size;
	return h;
}
static void release(Obj *o)
{
	if (o->type == BMP) lowfree(o->data);
	else free(o->data);
	drop(o);
}
int DeleteObject(void *h)
{
	Obj *o = get(h, 0);
	return o && (o->type == PAL || o->type == BMP) ? release(o), 1 : failed(6);
}
U GetObjectType(void *h)
{
	Obj *o = get(h, 0);
	return o && o->type < WND ? o->type : failed(6);
}
int GetObjectA(void *h, int size, void *buf)
{
	Obj *o = get(h, 0);
	int n = !o ? 0 : o->type == PAL ? 2 : o->type == BMP ? 24 : 0;
	if (!n) return failed(6);
	if (!buf) return n;
	if (size < n) return failed(87);
	if (o->type == PAL) *(uint16_t *)buf = o->size / 4;
	else {
		int b[6] = { 0, o->cx, o->cy, (o->cx * o->mode + 31) / 32 * 4, 1 | o->mode << 16, (int)(uintptr_t)o->data };
		memcpy(buf, b, 24);
	}
	return n;
}
int GetObjectW(void *h, int size, void *buf) { return GetObjectA(h, size, buf); }
void *CreatePalette(const uint16_t *lp) { return lp && lp[0] == 0x300 ? object(PAL, lp + 2, lp[1] * 4u) : fail(87); }
U GetPaletteEntries(void *h, U start, U n, void *entries)
{
	Obj *o = get(h, PAL);
	U count = o ? o->size / 4 : 0;
	if (!o) return failed(6);
	if (!entries) return count;
	n = start >= count ? 0 : n < count - start ? n : count - start;
	memcpy(entries, (char *)o->data + start * 4, n * 4);
	return n;
}
U GetSystemPaletteEntries(void *dc, U start, U n, void *entries) { return dcOf(dc) ? failed(87) : 0; }
void *SelectPalette(void *dc, void *palette, int background)
{
	Obj *o = dcOf(dc);
	if (!o || !get(palette, PAL)) return fail(6);
	void *old = o->extra[0] ? (void *)(uintptr_t)(0x10000 + o->extra[0]) : 0;
	o->extra[0] = idx(palette);
	return old;
}
void *CreateDIBSection(void *dc, const int *info, U usage, void **bits, void *section, U offset)
{
	int w = info[1], h = info[2] < 0 ? -info[2] : info[2], bpp = ((const uint16_t *)info)[7];
	void *data = w > 0 && h > 0 && bpp ? lowalloc((U)((w * bpp + 31) / 32 * 4) * h) : fail(87), *hb = data ? add(BMP) : 0;
	if (!hb) return data && lowfree(data), (void *)0;
	Obj *o = get(hb, 0);
	o->cx = w, o->cy = h, o->mode = bpp, o->data = data;
	if (bits) *bits = data;
	return hb;
}
static int validMetafile(const unsigned char *bits, U size)
{
	if (!bits || size < 18 || ((const uint16_t *)bits)[1] != 9) return 0;
	for (U at = 18; at + 6 <= size;) {
		U words = *(const U *)(bits + at);
		if (*(const uint16_t *)(bits + at + 4) == 0) return 1;
		if (words < 3 || words > (size - at) / 2) return 0;
		at += words * 2;
	}
	return 0;
}
void *SetMetaFileBitsEx(U size, const unsigned char *bits) { return validMetafile(bits, size) ? object(MF, bits, size) : fail(13); }
U GetMetaFileBitsEx(void *h, U size, void *buf)
{
	Obj *o = get(h, MF);
	if (!o) return failed(6);
	if (!buf) return o->size;
	if (size < o->size) return failed(122);
	memcpy(buf, o->data, o->size);
	return o->size;
}
int DeleteMetaFile(void *h)
{
	Obj *o = get(h, MF);
	return o ? release(o), 1 : failed(6);
}
void *CopyMetaFileA(void *h, const char *name)
{
	Obj *o = get(h, MF);
	char *p = path(name);
	FILE *f = p ? fopen(p, "wb") : 0;
	int ok = o && (!p || (f && fwrite(o->data, 1, o->size, f) == o->size));
	if (f) fclose(f);
	free(p);
	return ok ? object(MF, o->data, o->size) : fail(o ? winerror() : 6);
}
void *CopyMetaFileW(void *h, const W *name)
{
	char *a = u8(name);
	void *r = CopyMetaFileA(h, a);
	free(a);
	return r;
}
void *CreateMetaFileA(const char *name)
{
	void *dc = add(MDC);
	if (dc) get(dc, 0)->name = path(name), get(dc, 0)->mode = 1;
	return dc;
}
void *CreateMetaFileW(const W *name)
{
	char *a = u8(name);
	void *r = CreateMetaFileA(a);
	free(a);
	return r;
}
void *SetEnhMetaFileBits(U size, const unsigned char *bits)
{
	return bits && size >= 88 && *(const U *)bits == 1 && *(const U *)(bits + 40) == 0x464D4520u ? object(EMF, bits, size) : fail(13);
}
U GetWinMetaFileBits(void *h, U size, unsigned char *buf, int mapMode, void *dc) { return get(h, EMF) ? failed(120) : failed(6); }
int DeleteEnhMetaFile(void *h)
{
	Obj *o = get(h, EMF);
	return o ? release(o), 1 : failed(6);
}
int PlayMetaFileRecord(void *dc, int *handles, const void *record, U count)
{
	Obj *o = dcOf(dc);
	return o ? ++o->extra[1], 1 : 0;
}
int EnumMetaFile(void *dc, void *h, RecordProc proc, intptr_t data)
{
	Obj *o = get(h, MF);
	if (!o || !dcOf(dc)) return failed(6);
	unsigned char *bits = o->data;
	int count = ((uint16_t *)bits)[5], result = 1, *handles = calloc(count + 1, sizeof(int));
	for (U at = 18; result && at + 6 <= o->size && *(uint16_t *)(bits + at + 4); at += *(U *)(bits + at) * 2)
		result = proc(dc, handles, bits + at, count, data);
	free(handles);
	return result;
}
