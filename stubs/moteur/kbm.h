/*
 * Stand-in for the native payroll engine BridatoMoteurPaie.dll: the Kbm tables it exchanges.
 *
 * A Kbm table travels as a named memory map holding Kbm CSV version 251 in code page 1252
 * (see 002 KbmMemTableCSV.cs). On Linux each named map is a file of that name in one folder:
 * the folder named by BRIDATO_FICHIERS_MEMOIRE, else TMPDIR, else /tmp (the C# side sets the
 * variable where GestionFichierMemoire.Repertoire is assigned; its default is the temp folder).
 */
#ifndef KBM_H
#define KBM_H

#include <stdint.h>

typedef struct {
	int ncol;
	char **nom;        /* column names, in the order of the file's order line */
	char **type;       /* Kbm type names: String, Integer, Float, Boolean, Memo... */
	int *taille;
	int nlig, caplig;
	char ***val;       /* val[ligne][colonne]: NULL = no value (written as nothing) */
	int zero_reels;    /* when writing: a Float with no value is written 0 (non-nullable members) */
	int base64;        /* when writing: the map holds the CSV in Base64 (the older D5 wrapper's reading) */
} Table;

/* Last error of the calling thread (UTF-8); every failing export sets it. */
void erreur(const char *format, ...);
const char *derniere_erreur(void);

/* Folder of the memory maps. */
const char *repertoire_maps(void);

/* UTF-16 (as .NET passes strings) to a UTF-8 C string; NULL stays NULL. Static ring of buffers. */
const char *u16(const uint16_t *s);
/* Writes s (UTF-8) as UTF-16 into a caller buffer of taille characters (+ NUL). */
void ecrire_u16(uint8_t *tampon, int taille, const char *s);

/* Reads the map of that name; NULL (and an error) when it is missing or not Kbm CSV v251. */
Table *table_lire(const char *nom);
/* A new empty table with the columns of modele (or none). */
Table *table_structure(const Table *modele);
void table_colonne(Table *t, const char *nom, const char *type, int taille);
void table_liberer(Table *t);
/* Writes the table as a new map with a fresh 12-character name (copied into nom, 13 bytes). */
int table_ecrire(const Table *t, char *nom);

int tcol(const Table *t, const char *col);
int tajout(Table *t);
const char *tv(const Table *t, int l, const char *col);   /* NULL if no column or no value */
const char *ts(const Table *t, int l, const char *col);   /* "" instead of NULL */
double tr(const Table *t, int l, const char *col);
long ti(const Table *t, int l, const char *col);
int tb(const Table *t, int l, const char *col);
void tset(Table *t, int l, const char *col, const char *v);
void tsetr(Table *t, int l, const char *col, double v);
void tseti(Table *t, int l, const char *col, long v);
void tsetb(Table *t, int l, const char *col, int v);

#endif
