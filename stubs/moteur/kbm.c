/*
 * Stand-in for the native payroll engine BridatoMoteurPaie.dll: reading and writing the Kbm CSV
 * tables (version 251, code page 1252, CRLF lines) held in the memory-map files.
 *
 * Layout, as 002 KbmMemTableCSV writes and reads it:
 *   "@@FILE VERSION@@";"251"
 *   "@@TABLEDEF START@@"
 *   "NAME=Type,Size,""NAME"","""",Width,Data,"""""      (one line per column)
 *   "@@INDEXDEF START@@" ... "@@INDEXDEF END@@" [ "@@INDEXENCOURS START@@" ... ]
 *   "@@TABLEDEF END@@"
 *   "NAME";"NAME2",                                     (column order)
 *   "value";"value",                                    (one line per record)
 * Values: quoted when not empty (always for strings, and memos so that they read back as ""), ""
 * doubled, escapes %% %c %n %0.
 */
#define _GNU_SOURCE
#include "kbm.h"
#include <errno.h>
#include <fcntl.h>
#include <locale.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <unistd.h>

static __thread char message[2048];

void erreur(const char *format, ...)
{
	va_list ap;
	va_start(ap, format);
	vsnprintf(message, sizeof message, format, ap);
	va_end(ap);
}

const char *derniere_erreur(void) { return message; }

const char *repertoire_maps(void)
{
	const char *r = getenv("BRIDATO_FICHIERS_MEMOIRE");
	if (r == NULL || *r == 0)
		r = getenv("TMPDIR");
	return (r == NULL || *r == 0) ? "/tmp" : r;
}

const char *u16(const uint16_t *s)
{
	static __thread char tampons[8][1024];
	static __thread int n;
	if (s == NULL)
		return NULL;
	char *d = tampons[n++ % 8];
	size_t i = 0;
	for (; *s && i + 4 < sizeof tampons[0]; s++) {
		unsigned c = *s;
		if (c < 0x80)
			d[i++] = (char)c;
		else if (c < 0x800) {
			d[i++] = (char)(0xC0 | (c >> 6));
			d[i++] = (char)(0x80 | (c & 0x3F));
		} else {
			d[i++] = (char)(0xE0 | (c >> 12));
			d[i++] = (char)(0x80 | ((c >> 6) & 0x3F));
			d[i++] = (char)(0x80 | (c & 0x3F));
		}
	}
	d[i] = 0;
	return d;
}

void ecrire_u16(uint8_t *tampon, int taille, const char *s)
{
	int n = 0;
	const unsigned char *p = (const unsigned char *)s;
	while (*p && n < taille) {
		unsigned c = *p++;
		/* UTF-8 (the messages), else a code page 1252 byte from a map, taken as Latin-1 */
		if (c >= 0xE0 && (p[0] & 0xC0) == 0x80 && (p[1] & 0xC0) == 0x80) {
			c = ((c & 0x0F) << 12) | ((p[0] & 0x3F) << 6) | (p[1] & 0x3F);
			p += 2;
		} else if (c >= 0xC0 && c < 0xE0 && (p[0] & 0xC0) == 0x80) {
			c = ((c & 0x1F) << 6) | (p[0] & 0x3F);
			p++;
		}
		tampon[2 * n] = c & 0xFF;
		tampon[2 * n + 1] = c >> 8;
		n++;
	}
	tampon[2 * n] = tampon[2 * n + 1] = 0;
}

/* ---- numbers, whatever the process locale ---- */

static locale_t locale_c(void)
{
	static locale_t l;
	if (l == 0)
		l = newlocale(LC_ALL_MASK, "C", 0);
	return l;
}

static double lire_reel(const char *s)
{
	char b[64];
	size_t i;
	for (i = 0; s[i] && i < sizeof b - 1; i++)
		b[i] = s[i] == ',' ? '.' : s[i];
	b[i] = 0;
	return strtod_l(b, NULL, locale_c());
}

static void ecrire_reel(char *b, size_t n, double v)
{
	locale_t ancienne = uselocale(locale_c());
	snprintf(b, n, "%.15g", v);
	uselocale(ancienne);
}

/* ---- table building ---- */

Table *table_structure(const Table *modele)
{
	Table *t = calloc(1, sizeof *t);
	if (modele)
		for (int c = 0; c < modele->ncol; c++)
			table_colonne(t, modele->nom[c], modele->type[c], modele->taille[c]);
	return t;
}

void table_colonne(Table *t, const char *nom, const char *type, int taille)
{
	t->nom = realloc(t->nom, (t->ncol + 1) * sizeof *t->nom);
	t->type = realloc(t->type, (t->ncol + 1) * sizeof *t->type);
	t->taille = realloc(t->taille, (t->ncol + 1) * sizeof *t->taille);
	t->nom[t->ncol] = strdup(nom);
	t->type[t->ncol] = strdup(type);
	t->taille[t->ncol] = taille;
	t->ncol++;
}

void table_liberer(Table *t)
{
	if (t == NULL)
		return;
	for (int l = 0; l < t->nlig; l++) {
		for (int c = 0; c < t->ncol; c++)
			free(t->val[l][c]);
		free(t->val[l]);
	}
	for (int c = 0; c < t->ncol; c++) {
		free(t->nom[c]);
		free(t->type[c]);
	}
	free(t->val);
	free(t->nom);
	free(t->type);
	free(t->taille);
	free(t);
}

int tajout(Table *t)
{
	if (t->nlig == t->caplig) {
		t->caplig = t->caplig ? 2 * t->caplig : 16;
		t->val = realloc(t->val, t->caplig * sizeof *t->val);
	}
	t->val[t->nlig] = calloc(t->ncol ? t->ncol : 1, sizeof(char *));
	return t->nlig++;
}

int tcol(const Table *t, const char *col)
{
	for (int c = 0; t && c < t->ncol; c++)
		if (strcasecmp(t->nom[c], col) == 0)
			return c;
	return -1;
}

const char *tv(const Table *t, int l, const char *col)
{
	int c = tcol(t, col);
	if (c < 0 || l < 0 || l >= t->nlig)
		return NULL;
	return t->val[l][c];
}

const char *ts(const Table *t, int l, const char *col)
{
	const char *v = tv(t, l, col);
	return v ? v : "";
}

double tr(const Table *t, int l, const char *col)
{
	const char *v = tv(t, l, col);
	return v && *v ? lire_reel(v) : 0;
}

long ti(const Table *t, int l, const char *col)
{
	const char *v = tv(t, l, col);
	return v && *v ? (long)lire_reel(v) : 0;
}

int tb(const Table *t, int l, const char *col)
{
	const char *v = tv(t, l, col);
	return v && (strcasecmp(v, "true") == 0 || strcmp(v, "1") == 0);
}

void tset(Table *t, int l, const char *col, const char *v)
{
	int c = tcol(t, col);
	if (c < 0)
		return;
	free(t->val[l][c]);
	t->val[l][c] = v ? strdup(v) : NULL;
}

void tsetr(Table *t, int l, const char *col, double v)
{
	char b[64];
	ecrire_reel(b, sizeof b, v);
	tset(t, l, col, b);
}

void tseti(Table *t, int l, const char *col, long v)
{
	char b[32];
	snprintf(b, sizeof b, "%ld", v);
	tset(t, l, col, b);
}

void tsetb(Table *t, int l, const char *col, int v) { tset(t, l, col, v ? "True" : "False"); }

/* ---- reading ---- */

/* A line without its quotes ("" kept as one quote), for the header lines. */
static char *sans_guillemets(const char *s)
{
	char *d = malloc(strlen(s) + 1), *p = d;
	for (; *s; s++) {
		if (*s == '"') {
			if (s[1] == '"') {
				*p++ = '"';
				s++;
			}
		} else
			*p++ = *s;
	}
	*p = 0;
	return d;
}

static char *decoder(const char *s, size_t n)
{
	char *d = malloc(n + 1), *p = d;
	for (size_t i = 0; i < n; i++) {
		if (s[i] == '%' && i + 1 < n) {
			char e = s[++i];
			if (e == 'c')
				*p++ = '\r';
			else if (e == 'n')
				*p++ = '\n';
			else if (e != '0')
				*p++ = e;
		} else
			*p++ = s[i];
	}
	*p = 0;
	return d;
}

/* One record line into t's next row. */
static void lire_ligne(Table *t, char *s)
{
	size_t n = strlen(s);
	if (n && s[n - 1] == ',')
		s[--n] = 0;
	int l = tajout(t), c = 0;
	char *p = s;
	while (*p || (p > s && p[-1] == ';')) {
		char *v = NULL;
		if (*p == '"') {
			char *b = malloc(strlen(p) + 1), *q = b;
			for (p++; *p; p++) {
				if (*p == '"') {
					if (p[1] == '"') {
						*q++ = '"';
						p++;
					} else {
						p++;
						break;
					}
				} else
					*q++ = *p;
			}
			*q = 0;
			v = decoder(b, q - b);
			free(b);
		} else if (*p && *p != ';') {
			char *f = strchr(p, ';');
			size_t m = f ? (size_t)(f - p) : strlen(p);
			v = decoder(p, m);
			p += m;
		}
		if (c < t->ncol)
			t->val[l][c] = v;
		else
			free(v);
		c++;
		if (*p == ';')
			p++;
		else
			break;
	}
}

Table *table_lire(const char *nom)
{
	if (nom == NULL || *nom == 0 || strchr(nom, '/')) {
		erreur("Nom de fichier mémoire invalide : \"%s\"", nom ? nom : "(null)");
		return NULL;
	}
	char chemin[1024];
	snprintf(chemin, sizeof chemin, "%s/%s", repertoire_maps(), nom);
	FILE *f = fopen(chemin, "rb");
	if (f == NULL) {
		erreur("Fichier mémoire introuvable : %s", nom);
		return NULL;
	}
	fseek(f, 0, SEEK_END);
	long n = ftell(f);
	fseek(f, 0, SEEK_SET);
	char *texte = malloc(n + 1);
	n = (long)fread(texte, 1, n, f);
	fclose(f);
	texte[n] = 0;  /* the view may be zero-padded: the text stops at the first NUL */

	Table *t = calloc(1, sizeof *t);
	Table *defs = calloc(1, sizeof *defs);
	int etat = 0, version = 0;
	char *ligne = texte;
	while (ligne && *ligne) {
		char *fin = strstr(ligne, "\r\n");
		if (fin)
			*fin = 0;
		char *nue = sans_guillemets(ligne);
		if (strncmp(nue, "@@FILE VERSION@@;", 17) == 0)
			version = atoi(nue + 17);
		else if (strcmp(nue, "@@TABLEDEF START@@") == 0)
			etat = 1;
		else if (strcmp(nue, "@@INDEXDEF START@@") == 0)
			etat = 2;
		else if (strcmp(nue, "@@TABLEDEF END@@") == 0)
			etat = 3;
		else if (etat == 1 && strchr(nue, '=')) {
			char *eg = strchr(nue, '='), *vir = strchr(eg, ',');
			*eg = 0;
			if (vir)
				*vir = 0;
			table_colonne(defs, nue, eg + 1, vir ? atoi(vir + 1) : 0);
		} else if (etat == 3) {
			/* the column order line: "A";"B", */
			size_t m = strlen(nue);
			if (m && nue[m - 1] == ',')
				nue[m - 1] = 0;
			for (char *c = strtok(nue, ";"); c; c = strtok(NULL, ";")) {
				int d = tcol(defs, c);
				table_colonne(t, c, d >= 0 ? defs->type[d] : "String", d >= 0 ? defs->taille[d] : 0);
			}
			etat = 4;
		} else if (etat == 4 && *ligne)
			lire_ligne(t, ligne);
		free(nue);
		ligne = fin ? fin + 2 : NULL;
	}
	free(texte);
	table_liberer(defs);
	if (version != 251) {
		erreur("Fichier mémoire %s : version Kbm %d, 251 attendue", nom, version);
		table_liberer(t);
		return NULL;
	}
	return t;
}

/* ---- writing ---- */

typedef struct { char *b; size_t n, cap; } Texte;

static void ajouter(Texte *x, const char *s)
{
	size_t m = strlen(s);
	if (x->n + m + 1 > x->cap) {
		x->cap = 2 * (x->n + m + 1) + 4096;
		x->b = realloc(x->b, x->cap);
	}
	memcpy(x->b + x->n, s, m + 1);
	x->n += m;
}

static int est_chaine(const char *type)
{
	return !strcmp(type, "String") || !strcmp(type, "FixedChar") || !strcmp(type, "WideString") || !strcmp(type, "Memo");
}

static int largeur(const char *type, int taille)
{
	if (est_chaine(type)) return taille;
	if (!strcmp(type, "SmallInt")) return 6;
	if (!strcmp(type, "Integer") || !strcmp(type, "AutoInc")) return 10;
	if (!strcmp(type, "Word") || !strcmp(type, "Boolean")) return 4;
	if (!strcmp(type, "Float") || !strcmp(type, "Currency") || !strcmp(type, "LargeInt")) return 20;
	return 0;
}

int table_ecrire(const Table *t, char *nom)
{
	Texte x = {0};
	char b[512];
	ajouter(&x, "\"@@FILE VERSION@@\";\"251\"\r\n\"@@TABLEDEF START@@\"\r\n");
	for (int c = 0; c < t->ncol; c++) {
		snprintf(b, sizeof b, "\"%s=%s,%d,\"\"%s\"\",\"\"\"\",%d,Data,\"\"\"\"\"\r\n", t->nom[c], t->type[c],
			 t->taille[c], t->nom[c], largeur(t->type[c], t->taille[c]));
		ajouter(&x, b);
	}
	ajouter(&x, "\"@@INDEXDEF START@@\"\r\n\"@@INDEXDEF END@@\"\r\n\"@@TABLEDEF END@@\"\r\n");
	for (int c = 0; c < t->ncol; c++) {
		snprintf(b, sizeof b, "%s\"%s\"", c ? ";" : "", t->nom[c]);
		ajouter(&x, b);
	}
	ajouter(&x, ",\r\n");
	for (int l = 0; l < t->nlig; l++) {
		for (int c = 0; c < t->ncol; c++) {
			const char *v = t->val[l][c];
			if (c)
				ajouter(&x, ";");
			if (v == NULL && t->zero_reels && (!strcmp(t->type[c], "Float") || !strcmp(t->type[c], "Currency")))
				v = "0";
			if ((v && *v) || est_chaine(t->type[c])) {
				ajouter(&x, "\"");
				for (const char *p = v ? v : ""; *p; p++) {
					char e[3] = {*p, 0, 0};
					if (*p == '%') e[1] = '%';
					else if (*p == '"') e[1] = '"';
					else if (*p == '\r') { e[0] = '%'; e[1] = 'c'; }
					else if (*p == '\n') { e[0] = '%'; e[1] = 'n'; }
					ajouter(&x, e);
				}
				ajouter(&x, "\"");
			}
		}
		ajouter(&x, ",\r\n");
	}

	if (t->base64) {
		static const char b64[] = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/";
		Texte y = {0};
		const unsigned char *o = (const unsigned char *)x.b;
		for (size_t i = 0; i < x.n; i += 3) {
			unsigned v = o[i] << 16 | (i + 1 < x.n ? o[i + 1] << 8 : 0) | (i + 2 < x.n ? o[i + 2] : 0);
			char q[5] = {b64[v >> 18], b64[(v >> 12) & 63], i + 1 < x.n ? b64[(v >> 6) & 63] : '=', i + 2 < x.n ? b64[v & 63] : '=', 0};
			ajouter(&y, q);
		}
		free(x.b);
		x = y;
	}

	/* A fresh name like Path.GetRandomFileName's: 8 + '.' + 3 characters of [a-z0-5]. */
	static const char alphabet[] = "abcdefghijklmnopqrstuvwxyz012345";
	int fd = -1;
	FILE *alea = fopen("/dev/urandom", "rb");
	for (int essai = 0; fd < 0 && essai < 10; essai++) {
		unsigned char r[11] = {0};
		if (alea == NULL || fread(r, 1, sizeof r, alea) != sizeof r)
			for (int i = 0; i < 11; i++)
				r[i] = (unsigned char)(rand() ^ getpid());
		for (int i = 0, j = 0; i < 12; i++)
			nom[i] = i == 8 ? '.' : alphabet[r[j++] % 32];
		nom[12] = 0;
		char chemin[1024];
		snprintf(chemin, sizeof chemin, "%s/%s", repertoire_maps(), nom);
		fd = open(chemin, O_WRONLY | O_CREAT | O_EXCL, 0666);
	}
	if (alea)
		fclose(alea);
	if (fd < 0) {
		erreur("Impossible de créer un fichier mémoire dans %s : %s", repertoire_maps(), strerror(errno));
		free(x.b);
		return -1;
	}
	ssize_t ecrits = write(fd, x.b, x.n);
	close(fd);
	free(x.b);
	if (ecrits != (ssize_t)x.n) {
		erreur("Écriture du fichier mémoire %s incomplète", nom);
		return -1;
	}
	return 0;
}
