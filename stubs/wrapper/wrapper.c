/*
 * Stand-in for the Netstar exchange and its native client library Wrapper.dll.
 * Neither can be had; this library, built into bin/libWrapper.so, plays one exchange in the
 * calling process: its account and address come from exchange.ini, its database scheme from
 * the .txt files of scheme/, its records from the calls made to it (kept in data.bin), its file storage is
 * the folder storage/.  All of these lie in the exchange folder: $NETSTAR_EXCHANGE, or else the
 * folder "exchange" beside this library.  See stubs/wrapper/README.md.
 *
 * Everything the managed side polls is queued here; WrapperProcess hands over one message at
 * a time and returns its event mask (EExternalEvent bits), the Get*Result calls give its parts.
 */
#define _GNU_SOURCE
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>
#include <dirent.h>
#include <dlfcn.h>
#include <errno.h>
#include <limits.h>
#include <time.h>
#include <unistd.h>
#include <sys/stat.h>
#include <sys/types.h>
#include "wrapper.h"

#define EXPORT __attribute__((visibility("default")))

enum { EV_MAIN = 1, EV_TRACE = 2, EV_STAT = 4, EV_DB = 8, EV_RES = 16, EV_XML = 32, EV_AUDIO = 64 };
enum { ME_NONE, ME_READY, ME_CONNECT, ME_DISCONNECT, ME_STARTDB, ME_INFO, ME_AUTH, ME_RIGHTS };
enum { IN_NONE, IN_RECONNECT, IN_DONE, IN_DEVALLOCERR, IN_DEVALLOC, IN_DATALAYER = 13, IN_DATALAYERERR,
	IN_LOGINDENIED, IN_INVVERSION };
enum { DB_NONE, DB_SCHEME, DB_COMMAND, DB_NINSERT, DB_NDELETE, DB_NUPDATE, DB_SYNCRECORDS, DB_SYNCKEYS, DB_SYNCROWKEYS };
enum { SY_BACKUP, SY_RESTORE, SY_RESTOREHOLD, SY_GETCHANGES, SY_PUTCHANGES };
enum { ST_IDLE, ST_AUTH, ST_ONLINE };

#pragma pack(push, 4)
/* WrapperExternal.MainResult */
typedef struct { int32_t Event, Info, Rights, BytesRead; BOOL32 StartDb; const char *pPeerVersion; } MainResult;
/* ExternalStartParam (NsWrapper.cs) */
typedef struct { int32_t DeviceId; const char *Address; int32_t Port; BOOL32 WantTrace, TraceFromEnd, TryAgain; uint32_t TryAgainTimeout; } StartParam;
/* CtiWrapper.Result */
typedef struct { int32_t Event; const char *Message; int32_t Status; uint32_t Tid; } XmlResult;
/* StatExternalResult */
typedef struct { int32_t Event, Ref; void *pAddress; int32_t AddressCount; void *pCoreInfo, *pMemStamps; int32_t MemStampsCount; } StatResult;
/* AudioEventData */
typedef struct { int32_t Handle, Event, Size; } AudioResult;
/* DbExternalSecureColumn */
typedef struct { uint32_t R; BOOL32 UseSharedKey; void *pValue; int32_t ValueSize; void *pHash; int32_t HashSize; } SecColumn;
/* WrapperExternal.DeviceResult */
typedef struct { int32_t Type; const char *Name; } DeviceInfo;
/* ZenlavikStorageTime */
typedef struct { uint16_t Year, Month, Day, DayOfWeek, Hour, Minute, Second; uint32_t Microsecond; } ZTime;
typedef struct { int32_t Event, Key; } ZHead;
typedef struct { ZHead Head; int32_t Result; char *Name; int32_t NameSize; uint64_t Size; int32_t Type, Attributes; ZTime CreateTime, WriteTime, AccessTime; } ZOpComplete;
typedef struct { ZHead Head; void *Data; int32_t Size; int32_t Method, PSize; uint64_t Pointer; } ZRx;
typedef struct { ZHead Head; int32_t Ack; } ZAck;
typedef struct { ZHead Head; uint64_t Size; int32_t Id; } ZFileOpen;
#pragma pack(pop)

/* ---------------------------------------------------------------- message queue */

typedef struct Msg {
	struct Msg *next;
	int mask;
	MainResult main;
	DbResult db;
	int nbytes;
	DbBytesEntry *bytes;
	uint8_t guid[16];
	char *error;
	XmlResult xml;
	StatResult stat;
	AudioResult audio;
	union { ZHead head; ZOpComplete op; ZRx rx; ZAck ack; ZFileOpen fopen; } zen;
	void *zdata;
} Msg;

static Msg *q_head, *q_tail, *q_cur;
static int g_bytes_read;
static int g_stat_messages, g_stat_records;	/* statistics: since the login */

static Msg *msg_new(int mask)
{
	Msg *m = calloc(1, sizeof(Msg));
	m->mask = mask;
	return m;
}

static void msg_post(Msg *m)
{
	if (q_tail) q_tail->next = m; else q_head = m;
	q_tail = m;
	if (m->mask != EV_MAIN) { g_stat_messages++; if (m->mask & EV_DB) g_stat_records += m->nbytes; }
}

static void msg_free(Msg *m)
{
	int i;
	if (!m) return;
	for (i = 0; i < m->nbytes; i++) free(m->bytes[i].pData);
	free(m->bytes); free(m->error); free(m->zdata); free((void *)m->xml.Message);
	if (m->zen.head.Event == 13) free(m->zen.op.Name);
	free(m);
}

static void msg_add_bytes(Msg *m, const void *data, int len)
{
	m->bytes = realloc(m->bytes, (m->nbytes + 1) * sizeof(DbBytesEntry));
	m->bytes[m->nbytes].Size = len;
	m->bytes[m->nbytes].pData = malloc(len > 0 ? len : 1);
	if (len > 0) memcpy(m->bytes[m->nbytes].pData, data, len);
	m->nbytes++;
	g_bytes_read += len;
}

/* ---------------------------------------------------------------- settings */

static char g_dir[PATH_MAX];
static char g_address[256], g_version[64], g_name[128], g_admin[64];
static int g_port;
static int g_zone;
typedef struct { char user[64], password[64]; int rights; } Account;
static Account g_accounts[16];
static int g_naccounts, g_settings_ok;

static void find_dir(void)
{
	const char *env = getenv("NETSTAR_EXCHANGE");
	Dl_info info;
	if (env && *env) { snprintf(g_dir, sizeof g_dir, "%s", env); return; }
	if (dladdr((void *)find_dir, &info) && info.dli_fname) {
		char *s;
		snprintf(g_dir, sizeof g_dir, "%s", info.dli_fname);
		s = strrchr(g_dir, '/');
		if (s) *s = 0; else strcpy(g_dir, ".");
		strncat(g_dir, "/exchange", sizeof g_dir - strlen(g_dir) - 1);
	} else
		strcpy(g_dir, "exchange");
}

static void path_of(char *buf, size_t size, const char *name)
{
	if (!g_dir[0]) find_dir();
	snprintf(buf, size, "%s/%s", g_dir, name);
}

static char *trim(char *s)
{
	char *e;
	while (isspace((unsigned char)*s)) s++;
	e = s + strlen(s);
	while (e > s && isspace((unsigned char)e[-1])) *--e = 0;
	return s;
}

/* exchange.ini: "key = value" lines, '#' comments; see README.md */
static int read_settings(void)
{
	char path[PATH_MAX], line[512];
	FILE *f;
	path_of(path, sizeof path, "exchange.ini");
	g_naccounts = 0; g_port = 0; g_address[0] = 0; g_admin[0] = 0;
	strcpy(g_version, "?"); strcpy(g_name, "Netstar");
	f = fopen(path, "r");
	if (!f) return g_settings_ok = 0;
	while (fgets(line, sizeof line, f)) {
		char *s = trim(line), *v = strchr(s, '=');
		if (*s == '#' || !v) continue;
		*v++ = 0; s = trim(s); v = trim(v);
		if (!strcasecmp(s, "address")) snprintf(g_address, sizeof g_address, "%s", v);
		else if (!strcasecmp(s, "port")) g_port = atoi(v);
		else if (!strcasecmp(s, "version")) snprintf(g_version, sizeof g_version, "%s", v);
		else if (!strcasecmp(s, "name")) snprintf(g_name, sizeof g_name, "%s", v);
		else if (!strcasecmp(s, "zone")) g_zone = atoi(v);
		else if (!strcasecmp(s, "admin")) snprintf(g_admin, sizeof g_admin, "%s", v);
		else if (!strcasecmp(s, "account") && g_naccounts < 16) {
			Account *a = &g_accounts[g_naccounts];
			char rights[32] = "0";
			if (sscanf(v, "%63s %63s %31s", a->user, a->password, rights) >= 2) {
				a->rights = (int)strtol(rights, NULL, 0);
				g_naccounts++;
			}
		}
	}
	fclose(f);
	return g_settings_ok = 1;
}

/* ---------------------------------------------------------------- the link */

static int g_state, g_failed_logins, g_rights, g_exited;
static char g_peer[160];
static MainResult g_main;

static void post_main(int ev, int info)
{
	Msg *m = msg_new(EV_MAIN);
	m->main.Event = ev; m->main.Info = info; m->main.Rights = g_rights;
	msg_post(m);
}

EXPORT int32_t WrapperInit(void) { g_exited = 0; find_dir(); return 0; }
EXPORT void WrapperInitDone(void) { post_main(ME_READY, IN_NONE); }
EXPORT int32_t WrapperExit(void);
EXPORT const char *WrapperGetVersion(void) { return "1.0 (stand-in)"; }

EXPORT int32_t WrapperGetDevicesCount(void) { return 1; }
EXPORT DeviceInfo *WrapperGetDevice(int32_t i)
{
	static DeviceInfo tcp = { 0, "TCP/IP" };
	return i == 0 ? &tcp : NULL;
}

EXPORT void WrapperStartCommunication(StartParam *par)
{
	Msg *m;
	g_state = ST_IDLE; g_failed_logins = 0; g_rights = 0;
	if (!read_settings() || par->DeviceId != 0 || !par->Address ||
	    strcmp(par->Address, g_address) != 0 || par->Port != g_port) {
		/* nobody answers there */
		post_main(ME_INFO, IN_DEVALLOCERR);
		post_main(ME_INFO, IN_RECONNECT);
		return;
	}
	post_main(ME_INFO, IN_DEVALLOC);
	post_main(ME_INFO, IN_DATALAYER);
	snprintf(g_peer, sizeof g_peer, "%s %s", g_name, g_version);
	m = msg_new(EV_MAIN);
	m->main.Event = ME_AUTH; m->main.pPeerVersion = g_peer;
	msg_post(m);
	g_state = ST_AUTH;
}

static void queue_clear(void)
{
	Msg *m;
	while ((m = q_head)) { q_head = m->next; msg_free(m); }
	q_tail = NULL;
}

EXPORT void WrapperStopCommunication(void)
{
	/* the link ends on our request: nothing more comes from the exchange */
	g_state = ST_IDLE;
	queue_clear();
}

EXPORT void WrapperAuthentize(const char *user, const char *password)
{
	int i;
	if (g_state != ST_AUTH) return;
	for (i = 0; i < g_naccounts; i++)
		if (user && password && !strcmp(user, g_accounts[i].user) && !strcmp(password, g_accounts[i].password))
			break;
	if (i == g_naccounts) {
		post_main(ME_INFO, IN_LOGINDENIED);
		if (++g_failed_logins >= 3) {
			g_state = ST_IDLE;
			post_main(ME_DISCONNECT, IN_NONE);
		} else
			post_main(ME_AUTH, IN_NONE);
		return;
	}
	g_rights = g_accounts[i].rights;
	g_state = ST_ONLINE;
	g_stat_messages = g_stat_records = 0;
	post_main(ME_INFO, IN_DONE);
	post_main(ME_CONNECT, IN_NONE);
	post_main(ME_RIGHTS, IN_NONE);
	post_main(ME_STARTDB, IN_NONE);
}

static Msg *g_db_cur, *g_xml_cur, *g_stat_cur, *g_audio_cur, *g_zen_cur;

EXPORT int32_t WrapperProcess(void)
{
	Msg *m;
	msg_free(q_cur); q_cur = NULL;
	if (!(m = q_head)) return 0;
	q_head = m->next;
	if (!q_head) q_tail = NULL;
	q_cur = m;
	g_main = m->main;
	if (m->mask & EV_MAIN) { g_main.Rights = g_rights; if (g_state != ST_IDLE) g_main.pPeerVersion = g_peer; }
	g_main.BytesRead = g_bytes_read;
	g_db_cur = g_xml_cur = g_stat_cur = g_audio_cur = g_zen_cur = NULL;
	if (m->mask & EV_DB) g_db_cur = m;
	if (m->mask & EV_XML) g_xml_cur = m;
	if (m->mask & EV_STAT) g_stat_cur = m;
	if (m->mask & EV_AUDIO) g_audio_cur = m;
	if (m->mask & EV_RES) g_zen_cur = m;
	return m->mask;
}

EXPORT MainResult *WrapperGetResult(void) { return &g_main; }

/* the link carries data as it is */
static ExternalData g_coded;
static ExternalData *code(const uint8_t *data, int32_t len)
{
	free(g_coded.pData);
	g_coded.pData = malloc(len > 0 ? len : 1);
	if (len > 0) memcpy(g_coded.pData, data, len);
	g_coded.Size = len;
	return &g_coded;
}
EXPORT ExternalData *WrapperDataEncode(const uint8_t *data, int32_t len) { return code(data, len); }
EXPORT ExternalData *WrapperDataDecode(const uint8_t *data, int32_t len) { return code(data, len); }

/* ---------------------------------------------------------------- trace: no records */

static struct { void *pTrace; int32_t TraceSize, LinesCount; } g_trace;
EXPORT void WTraceInit(void) {}
EXPORT void *WTraceGetResult(void) { return &g_trace; }
EXPORT void WTracePrintRecord(const uint8_t *b, BOOL32 p, BOOL32 a) { (void)b; (void)p; (void)a; g_trace.LinesCount = 0; }
EXPORT int32_t WTraceGetTraceIDsCount(void) { return 0; }
EXPORT const char *WTraceGetTraceID(int32_t id) { (void)id; return NULL; }
EXPORT int32_t WTraceGetTimeTraceId(void) { return -1; }
EXPORT int32_t WTraceGetAddressIDsCount(void) { return 0; }
EXPORT const char *WTraceGetAddressID(int32_t id) { (void)id; return NULL; }
EXPORT void WTraceSetDump(int32_t h, int32_t t, int32_t r) { (void)h; (void)t; (void)r; }
EXPORT void WTraceSetNumFormat(int32_t f) { (void)f; }

/* ---------------------------------------------------------------- XML commands */

/* the value of attribute attr of the first element el of xml */
static int xml_attr(const char *xml, const char *el, const char *attr, char *buf, int size)
{
	char key[64];
	const char *p, *e;
	snprintf(key, sizeof key, "<%s ", el);
	if (!(p = strstr(xml, key))) return 0;
	e = strchr(p, '>');
	snprintf(key, sizeof key, " %s=\"", attr);
	if (!(p = strstr(p, key)) || (e && p > e)) return 0;
	p += strlen(key);
	if (!(e = strchr(p, '"'))) return 0;
	snprintf(buf, size, "%.*s", (int)(e - p), p);
	return 1;
}

/* The exchange's clock is this machine's clock moved by the offset that setting the date and
   time leaves; it is kept with the exchange's time zone (a value of the enum TIME_ZONE) in the
   file "clock" of the exchange folder.  Until then the zone is exchange.ini's (zone). */
static void clock_read(long *offset, int *zone)
{
	char path[PATH_MAX];
	FILE *f;
	*offset = 0; *zone = g_zone;
	path_of(path, sizeof path, "clock");
	if ((f = fopen(path, "r"))) {
		if (fscanf(f, "%ld %d", offset, zone) != 2) { *offset = 0; *zone = g_zone; }
		fclose(f);
	}
}

/* The CTI requests that a plain exchange answers: its date and time (read and set), its version.
   A licence is refused: the stand-in grants none.  NULL for the others. */
static char *cti_answer(const char *xml)
{
	char id[64], val[64], *ans = malloc(512);
	const char *result = "OK";
	int n = 0, zone, y, mo, d, h, mi, sec;
	long offset;
	time_t now;
	struct tm tm;
	if (!xml_attr(xml, "msg", "Id", id, sizeof id) || strlen(id) < 4 || strcmp(id + strlen(id) - 4, "_REQ")) { free(ans); return NULL; }
	clock_read(&offset, &zone);
	if (!strcmp(id, "CTI_SET_DATETIME_REQ")) {
		memset(&tm, 0, sizeof tm);
		if (!xml_attr(xml, "CTI_IE_TIME", "Time", val, sizeof val) ||
		    sscanf(val, "%d/%d/%d %d:%d:%d", &y, &mo, &d, &h, &mi, &sec) != 6)
			result = "MANDATORY_IE_MISSING";
		else {
			char path[PATH_MAX];
			FILE *f;
			tm.tm_year = y - 1900; tm.tm_mon = mo - 1; tm.tm_mday = d;
			tm.tm_hour = h; tm.tm_min = mi; tm.tm_sec = sec; tm.tm_isdst = -1;
			offset = (long)(mktime(&tm) - time(NULL));
			if (xml_attr(xml, "CTI_IE_TZ_ID", "Id", val, sizeof val)) zone = atoi(val);
			path_of(path, sizeof path, "clock");
			if (!(f = fopen(path, "w"))) result = "REJECTED";
			else { fprintf(f, "%ld %d\n", offset, zone); fclose(f); }
		}
	} else if (!strcmp(id, "CTI_INSERT_LICENSE_REQ") || !strcmp(id, "CTI_DELETE_LICENSE_REQ"))
		result = "REJECTED";
	else if (strcmp(id, "CTI_GET_DATETIME_REQ") && strcmp(id, "CTI_GET_VERSION_REQ")) { free(ans); return NULL; }
	n += snprintf(ans + n, 512 - n, "<msg Id=\"%.*s_RESP\"><CTI_IE_RESULT Result=\"%s\"/>", (int)strlen(id) - 4, id, result);
	if (!strcmp(id, "CTI_GET_DATETIME_REQ")) {
		now = time(NULL) + offset;
		localtime_r(&now, &tm);
		n += snprintf(ans + n, 512 - n, "<CTI_IE_TIME Time=\"%d/%d/%d %d:%02d:%02d\"/><CTI_IE_TZ_ID Id=\"%d\" TZStatus=\"%s\"/>",
			tm.tm_year + 1900, tm.tm_mon + 1, tm.tm_mday, tm.tm_hour, tm.tm_min, tm.tm_sec, zone, tm.tm_isdst > 0 ? "DAYLIGHT" : "STANDARD");
	} else if (!strcmp(id, "CTI_GET_VERSION_REQ"))
		n += snprintf(ans + n, 512 - n, "<CTI_IE_VERSION Ver=\"%s\"/>", g_version);
	snprintf(ans + n, 512 - n, "</msg>");
	return ans;
}

EXPORT void WXmlInit(void) {}
EXPORT void WXmlSend(const char *xml, uint32_t tid)
{
	/* the CTI requests that the exchange can do get their answer, each other XML command an
	   error document */
	Msg *m;
	char *ans;
	if (g_state != ST_ONLINE) return;
	m = msg_new(EV_XML);
	if (!(ans = cti_answer(xml))) {
		ans = malloc(128);
		snprintf(ans, 128, "<error Layer=\"MSGB\" Tid=\"%u\"/>", tid);
	}
	m->xml.Event = 1; m->xml.Message = ans; m->xml.Tid = tid;
	msg_post(m);
}
EXPORT XmlResult *WXmlGetResult(void) { return g_xml_cur ? &g_xml_cur->xml : NULL; }

/* ---------------------------------------------------------------- statistics: own counts */

/* The exchange is one core, address 0 (4 bytes).  Its memory stamps are its own counts: the
   messages it has sent since the login (answers and notifications of the database, file storage,
   XML, statistics and audio; not the link's own events), the records and keys among them, the
   records it holds; each stamp a name and a count. */
#pragma pack(push, 4)
typedef struct { const char *Name; int32_t Count; } StatStamp;
#pragma pack(pop)
static int32_t g_stat_core;
static int records_held(void);

static int g_stat_calls;
EXPORT void WStatInit(void) {}
static Msg *post_stat(int ev, int ref)
{
	Msg *m;
	if (g_state != ST_ONLINE) return NULL;
	m = msg_new(EV_STAT);
	m->stat.Event = ev; m->stat.Ref = ref;
	msg_post(m);
	g_stat_calls++;
	return m;
}
EXPORT void WStatReadCores(void)
{
	Msg *m = post_stat(1, 0);
	if (m) { m->stat.pAddress = &g_stat_core; m->stat.AddressCount = 1; }
}
EXPORT void WStatReadCore(const uint8_t *a, int32_t s, int32_t ref) { (void)a; (void)s; post_stat(2, ref); }
EXPORT void WStatReadMemStamps(const uint8_t *a, int32_t s, int32_t ref)
{
	Msg *m = post_stat(3, ref);
	StatStamp *st;
	if (!m || s != 4 || memcmp(a, &g_stat_core, 4)) return;
	m->zdata = st = calloc(3, sizeof *st);
	st[0].Name = "Messages sent"; st[0].Count = g_stat_messages;
	st[1].Name = "Records and keys sent"; st[1].Count = g_stat_records;
	st[2].Name = "Records held"; st[2].Count = records_held();
	m->stat.pMemStamps = st; m->stat.MemStampsCount = 3;
}
EXPORT StatResult *WStatGetResult(void) { return g_stat_cur ? &g_stat_cur->stat : NULL; }

/* ---------------------------------------------------------------- audio: sound discarded */

EXPORT void WAudioInit(void) {}
EXPORT AudioResult *WAudioGetResult(void) { return g_audio_cur ? &g_audio_cur->audio : NULL; }
static uint8_t *g_sounds[64];
static int g_sound_size[64];
EXPORT int32_t WAudioSoundAllocPcm8000(int32_t seg, int32_t buf)
{
	int i;
	(void)seg;
	for (i = 1; i < 64; i++)
		if (!g_sounds[i]) {
			g_sound_size[i] = buf * 16 > 0 ? buf * 16 : 1600;
			g_sounds[i] = malloc(g_sound_size[i]);
			return i;
		}
	return -1;
}
EXPORT void WAudioSoundFree(int32_t h) { if (h > 0 && h < 64) { free(g_sounds[h]); g_sounds[h] = NULL; } }
static int32_t sound_ok(int32_t h) { return h > 0 && h < 64 && g_sounds[h] ? 0 : -1; }
EXPORT int32_t WAudioSoundPlay(int32_t h) { return sound_ok(h); }
EXPORT int32_t WAudioSoundStop(int32_t h) { return sound_ok(h); }
EXPORT int32_t WAudioSoundFlush(int32_t h) { return sound_ok(h); }
EXPORT int32_t WAudioSoundFinish(int32_t h)
{
	Msg *m;
	if (sound_ok(h)) return -1;
	m = msg_new(EV_AUDIO);
	m->audio.Handle = h; m->audio.Event = 1;
	msg_post(m);
	return 0;
}
EXPORT int32_t WAudioSoundLockBuffer(int32_t h, int32_t size, void **p1, int32_t *s1, void **p2, int32_t *s2)
{
	if (sound_ok(h)) return -1;
	if (size > g_sound_size[h]) size = g_sound_size[h];
	*p1 = g_sounds[h]; *s1 = size; *p2 = NULL; *s2 = 0;
	return 0;
}
EXPORT int32_t WAudioSoundUnlockBuffer(int32_t h, void *p1, int32_t s1, void *p2, int32_t s2)
{
	(void)p1; (void)s1; (void)p2; (void)s2;
	return sound_ok(h);
}

/* complex number parsing of the routing analyser: nothing parsed */
EXPORT int32_t WCcParseComplex(void) { return 0; }
EXPORT const char *WCcGetParamString(int32_t pos) { (void)pos; return NULL; }
EXPORT int32_t WCcCmpComplexPrefix(void) { return 0; }

#include "db.inc"
#include "storage.inc"

EXPORT int32_t WrapperExit(void)
{
	g_exited = 1;
	WrapperStopCommunication();
	msg_free(q_cur); q_cur = NULL;
	return 0;
}
