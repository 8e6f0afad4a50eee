/*
 * Stand-in for the native installer core that CalneVia's Module1 imports (library
 * "calneviacore", loaded by Mono as libcalneviacore.so from the assemblies' folder).
 * It answers from local facts: its own folder, this host's name, domain and OS, the product
 * catalogue ($CALNEVIA_DIR/catalogue.txt) and what is installed here ($CALNEVIA_DIR/state.txt).
 * Like the original core it reports hosts, solutions, options, domains and progress through
 * Module1's callbacks, which it calls through Mono's embedding API. Licence questions
 * (keyless, key validity) are always answered no. Strings at the interface are UTF-16.
 * mono_runtime_invoke takes a pointer argument as the pointer itself, a struct as its address.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <unistd.h>
#include <sys/utsname.h>

typedef uint16_t wch;

/* Layouts of CalneVia/CalneViaNative.cs */
typedef struct { wch *host, *domain, *installDir, *defaultDir, *osType, *errMsg; int errValue;
	uint8_t isUpgrade, pathEditable, alreadyCopied, ddiExists; } HostInfo;
typedef struct { wch *host, *domain, *solution, *title; int64_t disk;
	uint8_t selected, optionSelReq, localOnly, enabled; } HostSolutionInfo;
typedef struct { wch *host, *domain, *option, *solution, *title, *groupTitle, *groupSubTitle, *desc; int64_t disk;
	uint8_t enabled, selected; } HostOptionInfo;
typedef struct { wch *id, *title, *subTitle, *parents; int64_t disk;
	uint8_t reboot, available, installed, selected, pathSelectable, optionSelReq, licenseable, localOnly; } ProdSolutionInfo;
typedef struct { wch *id, *solution, *groupTitle, *title, *groupSubTitle, *desc; int64_t disk;
	uint8_t reboot, available, installed, selected, defaultSelected, licenseable; } ProdOptionInfo;
typedef struct { wch *name; } Domain;
typedef struct { wch *domain, *name; } Node;
typedef struct { wch *hostname, *domain, *osType, *sols, *comps, *installDir, *status, *opMsg, *valReason;
	int operationResult, validationResult; } COperationResult;
typedef struct { wch *node, *domain, *msi, *details, *status; int eventType, stage, total, current, operation, percent;
	uint8_t failed, over; } ListenerEvent;

/* ---- calling Module1 through the embedding API of the Mono running us ---- */
static void *module1;

static int invoke(const char *name, int argc, void **args)
{
	static void *(*image_loaded)(const char *);
	static void *(*class_from_name)(void *, const char *, const char *);
	static void *(*method_from_name)(void *, const char *, int);
	static void *(*runtime_invoke)(void *, void *, void **, void **);
	void *exc = NULL, *method;
	if (!runtime_invoke) {
		image_loaded = dlsym(RTLD_DEFAULT, "mono_image_loaded");
		class_from_name = dlsym(RTLD_DEFAULT, "mono_class_from_name");
		method_from_name = dlsym(RTLD_DEFAULT, "mono_class_get_method_from_name");
		runtime_invoke = dlsym(RTLD_DEFAULT, "mono_runtime_invoke");
		if (!image_loaded || !runtime_invoke)
			return -1;
	}
	if (!module1) {
		void *image = image_loaded("CalneVia");
		if (image)
			module1 = class_from_name(image, "", "Module1");
		if (!module1)
			return -1;
	}
	method = method_from_name(module1, name, argc);
	if (!method)
		return -1;
	runtime_invoke(method, NULL, args, &exc);
	return exc ? -1 : 0;
}

/* ---- strings ---- */
static wch *w(const char *s)
{
	size_t n, i = 0;
	wch *r;
	if (!s)
		return NULL;
	n = strlen(s);
	r = malloc((n + 1) * sizeof(wch));
	while (*s) {
		unsigned char c = (unsigned char)*s++;
		if (c >= 0xe0 && s[0] && s[1]) { r[i++] = ((c & 0x0f) << 12) | ((s[0] & 0x3f) << 6) | (s[1] & 0x3f); s += 2; }
		else if (c >= 0xc0 && s[0]) { r[i++] = ((c & 0x1f) << 6) | (s[0] & 0x3f); s += 1; }
		else r[i++] = c;
	}
	r[i] = 0;
	return r;
}

static char *u8(const wch *s)
{
	size_t n = 0, i = 0;
	char *r;
	if (!s)
		return strdup("");
	while (s[n]) n++;
	r = malloc(n * 3 + 1);
	for (; *s; s++) {
		if (*s < 0x80) r[i++] = (char)*s;
		else if (*s < 0x800) { r[i++] = 0xc0 | (*s >> 6); r[i++] = 0x80 | (*s & 0x3f); }
		else { r[i++] = 0xe0 | (*s >> 12); r[i++] = 0x80 | ((*s >> 6) & 0x3f); r[i++] = 0x80 | (*s & 0x3f); }
	}
	r[i] = 0;
	return r;
}

static void out(wch **dst, const char *s) { if (dst) *dst = w(s ? s : ""); }

static void append(char *buf, size_t size, const char *sep, const char *s)
{
	if (*buf) strncat(buf, sep, size - strlen(buf) - 1);
	strncat(buf, s, size - strlen(buf) - 1);
}

/* ---- catalogue and state files: tab separated records, '#' comments ---- */
#define MAXREC 256
#define MAXF 8
typedef struct { int n; char *f[MAXF]; } Rec;

static int load(const char *file, Rec *recs)
{
	char path[4096], line[2048];
	const char *dir = getenv("CALNEVIA_DIR");
	FILE *fp;
	int n = 0;
	if (!dir)
		return 0;
	snprintf(path, sizeof path, "%s/%s", dir, file);
	if (!(fp = fopen(path, "r")))
		return 0;
	while (n < MAXREC && fgets(line, sizeof line, fp)) {
		char *p = line, *tab;
		line[strcspn(line, "\r\n")] = 0;
		if (!*line || *line == '#')
			continue;
		recs[n].n = 0;
		while (recs[n].n < MAXF) {
			tab = strchr(p, '\t');
			if (tab) *tab = 0;
			recs[n].f[recs[n].n++] = strdup(p);
			if (!tab) break;
			p = tab + 1;
		}
		n++;
	}
	fclose(fp);
	return n;
}

static void unload(Rec *recs, int n)
{
	for (int i = 0; i < n; i++)
		for (int j = 0; j < recs[i].n; j++)
			free(recs[i].f[j]);
}

static const char *field(Rec *r, int i) { return i < r->n ? r->f[i] : ""; }

/* value of the first record of that kind, or NULL */
static const char *lookup(Rec *recs, int n, const char *kind)
{
	for (int i = 0; i < n; i++)
		if (!strcmp(recs[i].f[0], kind))
			return field(&recs[i], 1);
	return NULL;
}

/* record of that kind whose second field is id */
static Rec *find(Rec *recs, int n, const char *kind, const char *id)
{
	for (int i = 0; i < n; i++)
		if (!strcmp(recs[i].f[0], kind) && !strcmp(field(&recs[i], 1), id))
			return &recs[i];
	return NULL;
}

/* ---- host facts ---- */
static int installMode;
static char selected[32][256];
static int nSelected;

static void localHost(char *host, size_t size) { if (gethostname(host, size)) snprintf(host, size, "localhost"); }

static void localDomain(char *dom, size_t size)
{
	if (getdomainname(dom, size) || !*dom || !strcmp(dom, "(none)"))
		snprintf(dom, size, "WORKGROUP");
}

static void osType(char *os, size_t size)
{
	struct utsname u;
	if (uname(&u)) snprintf(os, size, "unknown");
	else snprintf(os, size, "%s %s %s", u.sysname, u.release, u.machine);
}

static void progress(const char *host, const char *dom, const char *status, int percent, int failed)
{
	ListenerEvent e = { w(host), w(dom), NULL, NULL, w(status), 0, 0, 0, 0, installMode, percent, failed, percent == 100 || failed };
	void *args[] = { &e };
	invoke("OnMessage", 1, args);
	free(e.node); free(e.domain); free(e.status);
}

static int isSelected(const char *host)
{
	for (int i = 0; i < nSelected; i++)
		if (!strcasecmp(selected[i], host))
			return 1;
	return 0;
}

/* ---- exports used by CCalneVia ---- */
int helperInit(void) { nSelected = 0; return 0; }

int helperSetInstallMode(int mode) { installMode = mode; return 0; }

int helperFreeMem(void *p) { free(p); return 0; }

int helperGetProcessDir(wch **dir)
{
	Dl_info info;
	char path[4096] = ".", *slash;
	if (dladdr((void *)helperGetProcessDir, &info) && info.dli_fname)
		snprintf(path, sizeof path, "%s", info.dli_fname);
	if ((slash = strrchr(path, '/')))
		*slash = 0;
	out(dir, path);
	return 0;
}

int helperPopulateProductInfo(void)
{
	Rec cat[MAXREC];
	int n = load("catalogue.txt", cat);
	for (int i = 0; i < n; i++) {
		Rec *r = &cat[i];
		if (!strcmp(r->f[0], "solution")) {
			ProdSolutionInfo s = { w(field(r, 1)), w(field(r, 2)), w(field(r, 3)), w(field(r, 4)), atoll(field(r, 5)),
				0, 1, 0, 0, 1, 1, strstr(field(r, 6), "licenseable") != NULL, strstr(field(r, 6), "localonly") != NULL };
			void *args[] = { &s, NULL };
			invoke("OnPopulateProdInfo", 2, args);
			free(s.id); free(s.title); free(s.subTitle); free(s.parents);
		}
	}
	for (int i = 0; i < n; i++) {
		Rec *r = &cat[i];
		if (!strcmp(r->f[0], "option")) {
			ProdOptionInfo o = { w(field(r, 1)), w(field(r, 2)), w(field(r, 3)), w(field(r, 4)), NULL, w(field(r, 5)),
				atoll(field(r, 6)), 0, 1, 0, 0, 0, 0 };
			void *args[] = { NULL, &o };
			invoke("OnPopulateProdInfo", 2, args);
			free(o.id); free(o.solution); free(o.groupTitle); free(o.title); free(o.desc);
		}
	}
	unload(cat, n);
	return 0;
}

int helperDiscoverDomainsAndNodes(void)
{
	char host[256], dom[256];
	localHost(host, sizeof host);
	localDomain(dom, sizeof dom);
	Domain d = { w(dom) };
	Node nd = { w(dom), w(host) };
	void *args[] = { &d, NULL }, *nodeArgs[] = { NULL, &nd };
	invoke("OnDomainDiscovery", 2, args);
	invoke("OnDomainDiscovery", 2, nodeArgs);
	free(d.name); free(nd.domain); free(nd.name);
	return 0;
}

int helperDiscover(const wch *node, const wch *domain, wch **err, wch **warn, wch **installed, wch **deployed,
	wch **sp, wch **build)
{
	Rec cat[MAXREC], st[MAXREC];
	char *host = u8(node), *dom = u8(domain), me[256], os[256], msg[512] = "", sols[2048] = "", comps[2048] = "";
	int nc = load("catalogue.txt", cat), ns = load("state.txt", st), local, hr = 0;
	const char *ver = lookup(st, ns, "version"), *newVer = lookup(cat, nc, "version");
	const char *dir = lookup(st, ns, "installdir"), *defDir = lookup(cat, nc, "defaultdir");
	COperationResult res = { 0 };
	void *resArgs[] = { NULL, &res };

	localHost(me, sizeof me);
	osType(os, sizeof os);
	local = !strcasecmp(host, me) || !strcasecmp(host, "localhost");
	res.hostname = w(host); res.domain = w(dom);
	invoke("OnDiscoveryStarted", 2, resArgs);
	progress(host, dom, "Discovering", 0, 0);

	HostInfo hi = { w(host), w(dom), w(dir ? dir : defDir), w(defDir), w(local ? os : ""), NULL, 0,
		local && ver && newVer && strverscmp(ver, newVer) < 0, 1, 0, 0 };
	if (!local) {
		snprintf(msg, sizeof msg, "%s is not this system (%s); only the local system can be discovered", host, me);
		hi.errValue = hr = 1;
		hi.errMsg = w(msg);
	} else {
		for (int i = 0; i < ns; i++)
			if (!strcmp(st[i].f[0], "solution")) {
				append(sols, sizeof sols, ",", field(&st[i], 1));
				hi.pathEditable = 0;
			}
	}
	void *hiArgs[] = { &hi, NULL, NULL };
	invoke("OnDiscovery", 3, hiArgs);

	for (int i = 0; local && i < ns; i++) {
		Rec *r = &st[i], *c;
		if (!strcmp(r->f[0], "solution")) {
			c = find(cat, nc, "solution", field(r, 1));
			HostSolutionInfo s = { w(host), w(dom), w(field(r, 1)), w(c ? field(c, 2) : field(r, 1)), c ? atoll(field(c, 5)) : 0, 1, 1, 0, 1 };
			void *args[] = { NULL, &s, NULL };
			invoke("OnDiscovery", 3, args);
			free(s.host); free(s.domain); free(s.solution); free(s.title);
		} else if (!strcmp(r->f[0], "option")) {
			c = find(cat, nc, "option", field(r, 2));
			HostOptionInfo o = { w(host), w(dom), w(field(r, 2)), w(field(r, 1)), w(c ? field(c, 4) : field(r, 2)),
				w(c ? field(c, 3) : ""), NULL, w(c ? field(c, 5) : ""), c ? atoll(field(c, 6)) : 0, 1, 1 };
			void *args[] = { NULL, NULL, &o };
			invoke("OnDiscovery", 3, args);
			append(comps, sizeof comps, ",", field(r, 2));
			free(o.host); free(o.domain); free(o.option); free(o.solution); free(o.title); free(o.groupTitle); free(o.desc);
		}
	}
	if (local && !isSelected(host) && nSelected < 32)
		snprintf(selected[nSelected++], sizeof selected[0], "%s", host);

	res.osType = w(local ? os : ""); res.sols = w(sols); res.comps = w(comps); res.installDir = w(dir ? dir : "");
	res.status = w(dir ? "installed" : "not installed"); res.opMsg = w(msg); res.valReason = w("");
	res.operationResult = hr;
	progress(host, dom, hr ? msg : "Discovery completed", 100, hr);
	invoke(hr ? "OnDiscoveryFailed" : "OnDiscoveryCompleted", 2, resArgs);

	out(err, msg);
	out(warn, "");
	out(installed, sols);
	out(deployed, comps);
	out(sp, lookup(st, ns, "servicepack"));
	out(build, ver);
	free(hi.host); free(hi.domain); free(hi.installDir); free(hi.defaultDir); free(hi.osType); free(hi.errMsg);
	free(res.hostname); free(res.domain); free(res.osType); free(res.sols); free(res.comps); free(res.installDir);
	free(res.status); free(res.opMsg); free(res.valReason);
	free(host); free(dom);
	unload(cat, nc); unload(st, ns);
	return hr;
}

/* every cluster node named in the state file has been discovered (selected) in this run */
uint8_t helperAllClusterNodesSelected(void)
{
	Rec st[MAXREC];
	int ns = load("state.txt", st), all = 1;
	for (int i = 0; i < ns; i++)
		if (!strcmp(st[i].f[0], "clusternode") && !isSelected(field(&st[i], 1)))
			all = 0;
	unload(st, ns);
	return all;
}

/* the catalogue's warnings for this mode about options installed here */
void helperGetOptionSpecificWarningMessages(int mode, wch **messages)
{
	Rec cat[MAXREC], st[MAXREC];
	char buf[4096] = "";
	int nc = load("catalogue.txt", cat), ns = load("state.txt", st);
	for (int i = 0; i < nc; i++) {
		Rec *r = &cat[i];
		if (strcmp(r->f[0], "warning") || atoi(field(r, 2)) != mode)
			continue;
		for (int j = 0; j < ns; j++)
			if (!strcmp(st[j].f[0], "option") && !strcmp(field(&st[j], 2), field(r, 1)))
				append(buf, sizeof buf, "\n", field(r, 3));
	}
	unload(cat, nc); unload(st, ns);
	out(messages, buf);
}

int helperRemoveHost(const wch *node, const wch *domain)
{
	char *host = u8(node);
	for (int i = 0; i < nSelected; i++)
		if (!strcasecmp(selected[i], host)) {
			memmove(selected[i], selected[nSelected - 1], sizeof selected[0]);
			nSelected--;
			break;
		}
	free(host);
	return 0;
}

/* licence keys listed for this host in the state file */
int helperGetInstalledLicenses(const wch *node, const wch *domain, wch **keys)
{
	Rec st[MAXREC];
	char buf[2048] = "";
	int ns = load("state.txt", st);
	for (int i = 0; i < ns; i++)
		if (!strcmp(st[i].f[0], "licensekey"))
			append(buf, sizeof buf, ",", field(&st[i], 1));
	unload(st, ns);
	out(keys, buf);
	return 0;
}

/* licence answers: always no */
uint8_t helperIsKeylessConfigured(const wch *node, const wch *domain) { return 0; }

uint8_t helperIsKeylessEnabled(const wch *node, const wch *domain) { return 0; }

void helperSetKeylessEnabled(const wch *node, const wch *domain, uint8_t enable) { }

int helperIsLicenseKeyValid(const wch *node, const wch *domain, const wch *key, wch **msg, uint8_t check)
{
	out(msg, "licence keys cannot be validated here");
	return 1;
}
