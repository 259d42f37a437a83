/*
 * Stand-in for the native payroll engine BridatoMoteurPaie.dll (a Delphi DLL that can't be had).
 *
 * Exports the 23 functions 003 Delphi/AppelMoteurPaie.cs looks up, with its signatures: strings
 * are UTF-16, BOOL is 4 bytes, handles are 32-bit, status 0 = OK; on a non-zero status
 * RetournerMessageErreur gives back the error text. Inputs are Kbm CSV memory maps opened by name
 * (kbm.c); each output is a new map of that format whose name goes back in the caller's buffer,
 * and LibererFichierMap removes it. What it computes, from its inputs only:
 *
 * - Pay preparation (InitialiserIAPrepaPaie, FournirInfosDossierIAPrepaPaie, ExecuterIAPrepaPaie):
 *   . pay-plan code: the contract's PP_CODE when the plan (or a line of it) exists, else the first
 *     plan whose PP_MEMO_STATUT_CATEG_AGIRC lists the contract's CTT_STATUT_CATEGORIEL, else the
 *     first plan;
 *   . variables (VAR_I_CODE = rubric, VAR_PERIODE and VAR_DATE_DEB/FIN the month): one per
 *     base-salary row of the contract valid in the month (the rows of its latest
 *     SDB_DATE_PERIODE not after the month), on the plan's first rubric
 *     below 2000 that takes an entered salary base and rate (else its first rubric below 2000),
 *     base = SDB_R_BASE_SAL, rate = SDB_R_TX_SAL, amount = SDB_R_MT_SAL or base x rate;
 *     and one per applicable rule with a rubric (REG_I_CODE) active in the month: its calculation
 *     elements of type ELT_I_TYPE 1..6 fill base, rate, amount (employee) and base, rate, amount
 *     (employer) with ELT_R_COEFF x the sum of their components, a component being worth its
 *     entered value, else the rule's entered parameter, else the contract's reference value;
 *   . treated events and event durations: each event overlapping the month, cut to the month, its
 *     duration the theoretical hours of the days it covers (Heures_theorique by weekday, else the
 *     contract's monthly hours spread over Monday-Friday);
 *   . RTT follow-up: one row for the month: working days, absence days, paid-leave days (ET_CODE 1).
 *   A rule applies to a contract when it is common and linked to its convention (PC_CODE) or to
 *   LEGAL, or belongs to the client file and is linked to the contract or its establishment.
 * - Payslip (ExecuterIAProdBulletin): one line per rubric of the contract's pay plan (LB_R_MT_1..6 =
 *   employee base, rate, amount, employer base, rate, amount, from the contract's variables); below
 *   2000 a gain (amount = base x rate), from 2001 to 8999 a contribution (base = gross salary unless
 *   given, amount = base x rate / 100); totals: 2000 gross salary (LB_R_MT_3) and 9950 net to pay
 *   (LB_R_MT_2 gross, LB_R_MT_3 employee contributions, LB_R_MT_7 net, LB_R_MT_8 employer
 *   contributions). The payslip record takes the period, employee name and address, model and plan.
 * - Reference values to fill (ReferenceContratARenseigner): per contract, the references used by
 *   the components and parameters of its applicable rules that have no entered value (in the
 *   component, or as the rule's parameter in Elt_regle_param of the client file or the common one).
 *   The older 004 Traitements/D5 wrapper imports it too, with another signature (see there).
 * - Contribution statement (ExecuterIACalculBordereau): the contribution lines of the payslips
 *   whose plan line has a CTP (LPP_CODE_SPEC), summed by CTP, qualifier (LPP_CODE_QUAL), contract,
 *   rubric, month and INSEE code of the establishment.
 * - DSN fields (CalculerValeurRubriqueDsn): computed from the payslip lines of the rubric a field
 *   stands for (table champs_dsn below), or from the contract and schedule for the working time.
 */
#include "kbm.h"
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

#define EXPORT __attribute__((visibility("default")))
#define CHAINE const uint16_t *

enum { OK = 0, ERR_FICHIER = 1, ERR_IA = 2, ERR_CALCUL = 3 };
enum { PREPA = 1, BULLETIN, BORDEREAU };

/* Rules of one origin (common or client file) with their elements, components and parameters. */
typedef struct {
	Table *regles, *elts, *comps, *params, *refs;
} Regles;

typedef struct {
	int genre, mois, annee;
	Table *rub, *lpp, *pp, *conv, *libref, *struct_var;
	Regles commun, dossier;
	Table *regle_etab, *regle_ctt;
} IA;

static IA *ias[256];
static pthread_mutex_t verrou = PTHREAD_MUTEX_INITIALIZER;

/* ---------------------------------------------------------------- helpers */

/* A UTF-16 argument as code page 1252 text for a map (characters above 255 become '?'). */
static const char *latin1(CHAINE s)
{
	static __thread char b[1024];
	size_t i = 0;
	for (; s && s[i] && i < sizeof b - 1; i++)
		b[i] = s[i] < 256 ? (char)s[i] : '?';
	b[i] = 0;
	return b;
}

static void liberer_regles(Regles *r)
{
	table_liberer(r->regles);
	table_liberer(r->elts);
	table_liberer(r->comps);
	table_liberer(r->params);
	table_liberer(r->refs);
}

static void liberer_ia(IA *ia)
{
	table_liberer(ia->rub);
	table_liberer(ia->lpp);
	table_liberer(ia->pp);
	table_liberer(ia->conv);
	table_liberer(ia->libref);
	table_liberer(ia->struct_var);
	liberer_regles(&ia->commun);
	liberer_regles(&ia->dossier);
	table_liberer(ia->regle_etab);
	table_liberer(ia->regle_ctt);
	free(ia);
}

static uint32_t nouvelle_ia(IA *ia, uint32_t *adr)
{
	pthread_mutex_lock(&verrou);
	for (uint32_t i = 0; i < 256; i++)
		if (ias[i] == NULL) {
			ias[i] = ia;
			pthread_mutex_unlock(&verrou);
			*adr = i + 1;
			return OK;
		}
	pthread_mutex_unlock(&verrou);
	liberer_ia(ia);
	erreur("Trop d'IA ouvertes");
	return ERR_IA;
}

static IA *trouver_ia(uint32_t adr, int genre)
{
	IA *ia = adr >= 1 && adr <= 256 ? ias[adr - 1] : NULL;
	if (ia == NULL || ia->genre != genre) {
		erreur("IA inconnue : %u", adr);
		return NULL;
	}
	return ia;
}

static uint32_t liberer_handle(uint32_t adr, int genre)
{
	IA *ia = trouver_ia(adr, genre);
	if (ia == NULL)
		return ERR_IA;
	pthread_mutex_lock(&verrou);
	ias[adr - 1] = NULL;
	pthread_mutex_unlock(&verrou);
	liberer_ia(ia);
	return OK;
}

/* Reads the maps of noms[] into dest[] (a NULL dest only checks the map); on a missing or bad map
 * everything read is freed and ERR_FICHIER returned. A NULL name is read only when optionnel. */
static int charger(int n, CHAINE *noms, Table ***dest, int optionnel)
{
	Table *lues[64] = {0};
	for (int i = 0; i < n; i++) {
		if (noms[i] == NULL && optionnel)
			continue;
		lues[i] = table_lire(u16(noms[i]));
		if (lues[i] == NULL) {
			for (int j = 0; j < i; j++)
				table_liberer(lues[j]);
			return ERR_FICHIER;
		}
	}
	for (int i = 0; i < n; i++) {
		if (dest[i])
			*dest[i] = lues[i];
		else
			table_liberer(lues[i]);
	}
	return OK;
}

static int fichier_structure(CHAINE chemin)
{
	if (chemin == NULL || access(u16(chemin), R_OK) != 0) {
		erreur("Fichier de structure introuvable : %s", chemin ? u16(chemin) : "(null)");
		return ERR_FICHIER;
	}
	return OK;
}

/* Writes t as a new map and its name into the caller's buffer. */
static uint32_t sortir(Table *t, uint8_t *tampon, int taille)
{
	char nom[13];
	int r = table_ecrire(t, nom);
	table_liberer(t);
	if (r != 0)
		return ERR_FICHIER;
	if (taille < (int)strlen(nom)) {
		erreur("Tampon de %d caractères trop petit pour le nom %s", taille, nom);
		return ERR_CALCUL;
	}
	ecrire_u16(tampon, taille, nom);
	return OK;
}

static double arrondi(double v) { return (v >= 0 ? (long long)(v * 100 + 0.5) : -(long long)(-v * 100 + 0.5)) / 100.0; }

/* Month bounds as yyyyMMdd and the period as yyyyMM. */
typedef struct {
	int annee, mois, jours;
	char deb[9], fin[9], per[7];
} Mois;

static Mois mois_de(int annee, int mois)
{
	static const int j[] = {31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31};
	Mois m = {annee, mois, j[(mois + 11) % 12]};
	if (mois == 2 && ((annee % 4 == 0 && annee % 100) || annee % 400 == 0))
		m.jours = 29;
	snprintf(m.deb, sizeof m.deb, "%04d%02d01", annee, mois);
	snprintf(m.fin, sizeof m.fin, "%04d%02d%02d", annee, mois, m.jours);
	snprintf(m.per, sizeof m.per, "%04d%02d", annee, mois);
	return m;
}

/* 1 = Monday ... 7 = Sunday. */
static int jour_semaine(int a, int m, int j)
{
	static const int t[] = {0, 3, 2, 5, 0, 3, 5, 1, 4, 6, 2, 4};
	if (m < 3)
		a--;
	int d = (a + a / 4 - a / 100 + a / 400 + t[m - 1] + j) % 7; /* 0 = Sunday */
	return d == 0 ? 7 : d;
}

/* Does [deb, fin] (yyyyMMdd, empty = open) meet the month? */
static int chevauche(const char *deb, const char *fin, const Mois *m)
{
	return (*deb == 0 || strncmp(deb, m->fin, 8) <= 0) && (*fin == 0 || strncmp(fin, m->deb, 8) >= 0);
}

static int meme_id(const Table *t, int l, const char *col, long id) { return tv(t, l, col) && ti(t, l, col) == id; }

/* ---------------------------------------------------------------- rules */

static int regle_active(const Table *r, int l, const Mois *m)
{
	static const char *mois[] = {"REG_B_JANVIER", "REG_B_FEVRIER", "REG_B_MARS", "REG_B_AVRIL", "REG_B_MAI",
				     "REG_B_JUIN", "REG_B_JUILLET", "REG_B_AOUT", "REG_B_SEPTEMBRE", "REG_B_OCTOBRE",
				     "REG_B_NOVEMBRE", "REG_B_DECEMBRE"};
	if (!chevauche(ts(r, l, "REG_DATE_DEB"), ts(r, l, "REG_DATE_FIN"), m))
		return 0;
	int choisis = 0;
	for (int i = 0; i < 12; i++)
		choisis |= tb(r, l, mois[i]);
	return !choisis || tb(r, l, mois[m->mois - 1]);
}

/* Does common rule reg apply to the convention pc? */
static int regle_commune_applicable(const Table *conv, long reg, const char *pc)
{
	for (int l = 0; conv && l < conv->nlig; l++)
		if (meme_id(conv, l, "REG_ID", reg) && (strcmp(ts(conv, l, "PC_CODE"), pc) == 0 || strcmp(ts(conv, l, "PC_CODE"), "LEGAL") == 0))
			return 1;
	return 0;
}

/* Does client-file rule reg apply to contract ctt of establishment etab? */
static int regle_dossier_applicable(const Table *rc, const Table *re, long reg, long ctt, long etab)
{
	for (int l = 0; rc && l < rc->nlig; l++)
		if (meme_id(rc, l, "REG_ID", reg) && meme_id(rc, l, "CTT_ID", ctt))
			return 1;
	for (int l = 0; re && l < re->nlig; l++)
		if (meme_id(re, l, "REG_ID", reg) && meme_id(re, l, "ETAB_ID", etab))
			return 1;
	return 0;
}

/* Entered value of reference ref for rule reg: its parameter in the client file, then the common
 * one. Returns 1 and *v when there is one. */
static int valeur_parametre(const Regles *origine, const Regles *dossier, long reg, long ref, double *v)
{
	const Table *ps[] = {dossier ? dossier->params : NULL, origine->params};
	for (int i = 0; i < 2; i++)
		for (int l = 0; ps[i] && l < ps[i]->nlig; l++)
			if (meme_id(ps[i], l, "REG_ID", reg) && meme_id(ps[i], l, "REF_ID", ref) && tv(ps[i], l, "ERP_R_VALEUR_SAISIE")) {
				*v = tr(ps[i], l, "ERP_R_VALEUR_SAISIE");
				return 1;
			}
	return 0;
}

/* The contract's value of reference ref for the month, from the reference values entered. */
static int valeur_reference(const Table *vr, long ref, long ctt, const Mois *m, double *v)
{
	for (int l = 0; vr && l < vr->nlig; l++)
		if (meme_id(vr, l, "REF_ID", ref) && (ti(vr, l, "CTT_ID") == 0 || ti(vr, l, "CTT_ID") == ctt) &&
		    (*ts(vr, l, "VR_PERIODE") == 0 || strcmp(ts(vr, l, "VR_PERIODE"), m->per) == 0) && *ts(vr, l, "VR_VALEUR")) {
			*v = tr(vr, l, "VR_VALEUR");
			return 1;
		}
	return 0;
}

/* Calls visite(ref, component row or -1, parameter row or -1) for each reference rule reg uses. */
typedef void (*Visite)(void *ctx, const Regles *r, long reg, long ref, int comp, int param);

static void references_regle(const Regles *r, long reg, Visite visite, void *ctx)
{
	for (int e = 0; r->elts && e < r->elts->nlig; e++) {
		if (!meme_id(r->elts, e, "REG_ID", reg))
			continue;
		long elt = ti(r->elts, e, "ELT_ID");
		for (int c = 0; r->comps && c < r->comps->nlig; c++)
			if (meme_id(r->comps, c, "ELT_ID", elt) && ti(r->comps, c, "REF_ID") > 0)
				visite(ctx, r, reg, ti(r->comps, c, "REF_ID"), c, -1);
	}
	for (int p = 0; r->params && p < r->params->nlig; p++)
		if (meme_id(r->params, p, "REG_ID", reg) && ti(r->params, p, "REF_ID") > 0 && tb(r->params, p, "ERP_B_UTILE"))
			visite(ctx, r, reg, ti(r->params, p, "REF_ID"), -1, p);
}

/* ---------------------------------------------------------------- error text and maps */

EXPORT int32_t RetournerMessageErreur(uint8_t *tampon, int32_t index, int32_t tailleTampon)
{
	static __thread uint8_t u[4100];
	const char *m = derniere_erreur();
	ecrire_u16(u, 2048, m);
	int total = 0;
	while (total < 4096 && (u[total] || u[total + 1]))
		total += 2;
	if (index < 0 || index >= total)
		return 0;
	int n = total - index;
	if (n > 2 * tailleTampon)
		n = 2 * tailleTampon;
	memcpy(tampon, u + index, n);
	return n;
}

EXPORT uint32_t LibererFichierMap(CHAINE nomFichier)
{
	const char *nom = u16(nomFichier);
	char chemin[1024];
	if (nom == NULL || *nom == 0 || strchr(nom, '/')) {
		erreur("Nom de fichier mémoire invalide");
		return ERR_FICHIER;
	}
	snprintf(chemin, sizeof chemin, "%s/%s", repertoire_maps(), nom);
	if (unlink(chemin) != 0) {
		erreur("Fichier mémoire introuvable : %s", nom);
		return ERR_FICHIER;
	}
	return OK;
}

/* ---------------------------------------------------------------- pay preparation */

EXPORT uint32_t InitialiserIAPrepaPaie(int32_t periode, int32_t millesime, CHAINE schema, CHAINE adresse, CHAINE utilisateur, CHAINE mdp, CHAINE structure,
	CHAINE regleC, CHAINE conditionsC, CHAINE criteresC, CHAINE criteresValeursC, CHAINE eltsC, CHAINE composantsC, CHAINE referencesC,
	CHAINE convColRegle, CHAINE libellesReference, CHAINE eltParam, CHAINE grille, CHAINE ligneGrille, CHAINE rubriques, CHAINE familles,
	CHAINE familleRubriques, CHAINE lignePp, CHAINE pp, CHAINE typeTauxOrganisme, CHAINE periodeCalcInd, CHAINE structureVariable,
	CHAINE structureLigneBulletin, uint32_t *adrIa)
{
	(void)schema, (void)adresse, (void)utilisateur, (void)mdp;
	if (periode < 1 || periode > 12) {
		erreur("Période de calcul invalide : %d", periode);
		return ERR_CALCUL;
	}
	if (fichier_structure(structure))
		return ERR_FICHIER;
	IA *ia = calloc(1, sizeof *ia);
	ia->genre = PREPA, ia->mois = periode, ia->annee = millesime;
	CHAINE noms[] = {regleC, conditionsC, criteresC, criteresValeursC, eltsC, composantsC, referencesC, convColRegle, libellesReference,
			 eltParam, grille, ligneGrille, rubriques, familles, familleRubriques, lignePp, pp, typeTauxOrganisme, periodeCalcInd,
			 structureVariable, structureLigneBulletin};
	Table **dest[] = {&ia->commun.regles, NULL, NULL, NULL, &ia->commun.elts, &ia->commun.comps, &ia->commun.refs, &ia->conv, &ia->libref,
			  &ia->commun.params, NULL, NULL, &ia->rub, NULL, NULL, &ia->lpp, &ia->pp, NULL, NULL, &ia->struct_var, NULL};
	if (charger(21, noms, dest, 0)) {
		free(ia);
		return ERR_FICHIER;
	}
	return nouvelle_ia(ia, adrIa);
}

EXPORT uint32_t LibererIAPrepaPaie(uint32_t adrIa) { return liberer_handle(adrIa, PREPA); }

EXPORT uint32_t FournirInfosDossierIAPrepaPaie(uint32_t adrIa, CHAINE regle, CHAINE regleEtab, CHAINE regleContrat, CHAINE condition, CHAINE critere,
	CHAINE critereValeur, CHAINE eltCalcul, CHAINE composantEltCalcul, CHAINE reference, CHAINE organisme, CHAINE adhesion, CHAINE ligneAdhesion,
	CHAINE affiliation, CHAINE tauxOrganisme, CHAINE regleOrganisme, CHAINE eltRegleParam, CHAINE adhesionEtab, CHAINE lignesLienTheme,
	CHAINE ligneAdhesionRegul, CHAINE contratAdhesionLigne)
{
	IA *ia = trouver_ia(adrIa, PREPA);
	if (ia == NULL)
		return ERR_IA;
	Regles d = {0};
	Table *re = NULL, *rc = NULL;
	CHAINE noms[] = {regle, regleEtab, regleContrat, condition, critere, critereValeur, eltCalcul, composantEltCalcul, reference, organisme,
			 adhesion, ligneAdhesion, affiliation, tauxOrganisme, regleOrganisme, eltRegleParam, adhesionEtab, lignesLienTheme,
			 ligneAdhesionRegul, contratAdhesionLigne};
	Table **dest[] = {&d.regles, &re, &rc, NULL, NULL, NULL, &d.elts, &d.comps, &d.refs, NULL, NULL, NULL, NULL, NULL, NULL, &d.params, NULL, NULL, NULL, NULL};
	if (charger(20, noms, dest, 0))
		return ERR_FICHIER;
	liberer_regles(&ia->dossier);
	table_liberer(ia->regle_etab);
	table_liberer(ia->regle_ctt);
	ia->dossier = d, ia->regle_etab = re, ia->regle_ctt = rc;
	return OK;
}

/* The rubrics of plan pp valid in the month, in rubric order. */
static int rubriques_plan(const IA *ia, const char *pp, const Mois *m, long *rubs, int max)
{
	int n = 0;
	for (int l = 0; ia->lpp && l < ia->lpp->nlig && n < max; l++) {
		if (strcmp(ts(ia->lpp, l, "PP_CODE"), pp) != 0 || !chevauche(ts(ia->lpp, l, "LPP_DATE_PER_DEB_VAL"), ts(ia->lpp, l, "LPP_DATE_PER_FIN_VAL"), m))
			continue;
		long r = ti(ia->lpp, l, "RUB_ID");
		int i = n;
		while (i > 0 && rubs[i - 1] > r)
			i--;
		if (i > 0 && rubs[i - 1] == r)
			continue;
		memmove(rubs + i + 1, rubs + i, (n - i) * sizeof *rubs);
		rubs[i] = r;
		n++;
	}
	return n;
}

static int ligne_rubrique(const Table *rub, long id)
{
	for (int l = 0; rub && l < rub->nlig; l++)
		if (meme_id(rub, l, "RUB_ID", id))
			return l;
	return -1;
}

static const char *choisir_plan(const IA *ia, const Table *ctt)
{
	const char *code = ts(ctt, 0, "PP_CODE"), *statut = ts(ctt, 0, "CTT_STATUT_CATEGORIEL");
	for (int l = 0; ia->pp && l < ia->pp->nlig; l++)
		if (*code && strcmp(ts(ia->pp, l, "PP_CODE"), code) == 0)
			return code;
	for (int l = 0; ia->lpp && l < ia->lpp->nlig; l++)
		if (*code && strcmp(ts(ia->lpp, l, "PP_CODE"), code) == 0)
			return code;
	for (int l = 0; *statut && ia->pp && l < ia->pp->nlig; l++)
		if (strstr(ts(ia->pp, l, "PP_MEMO_STATUT_CATEG_AGIRC"), statut))
			return ts(ia->pp, l, "PP_CODE");
	return ia->pp && ia->pp->nlig ? ts(ia->pp, 0, "PP_CODE") : NULL;
}

typedef struct {
	const IA *ia;
	const Regles *dossier;
	const Table *vr;
	const Mois *m;
	long ctt;
	double somme;
	long elt;
} Evaluation;

/* Value of one component of an element. */
static double valeur_composant(Evaluation *ev, const Regles *r, long reg, int c)
{
	double v = 0;
	long ref = ti(r->comps, c, "REF_ID");
	if (tv(r->comps, c, "EC_R_VALEUR_SAISIE"))
		return tr(r->comps, c, "EC_R_VALEUR_SAISIE");
	if (ref > 0 && (valeur_parametre(r, ev->dossier, reg, ref, &v) || valeur_reference(ev->vr, ref, ev->ctt, ev->m, &v)))
		return v;
	return 0;
}

/* The variable of one applicable rule with a rubric, or nothing. */
static void variable_regle(Evaluation *ev, const Regles *r, int l, Table *vars, long etab)
{
	static const char *colonnes[] = {"VAR_R_BASE_SAL", "VAR_R_TX_SAL", "VAR_R_MT_SAL", "VAR_R_BASE_PAT", "VAR_R_TX_PAT", "VAR_R_MT_PAT"};
	long reg = ti(r->regles, l, "REG_ID"), rub = ti(r->regles, l, "REG_I_CODE");
	if (rub <= 0)
		return;
	int v = -1;
	for (int e = 0; r->elts && e < r->elts->nlig; e++) {
		long type = ti(r->elts, e, "ELT_I_TYPE");
		if (!meme_id(r->elts, e, "REG_ID", reg) || type < 1 || type > 6)
			continue;
		long elt = ti(r->elts, e, "ELT_ID");
		double coef = tv(r->elts, e, "ELT_R_COEFF") && tr(r->elts, e, "ELT_R_COEFF") != 0 ? tr(r->elts, e, "ELT_R_COEFF") : 1;
		double somme = 0;
		int composants = 0;
		for (int c = 0; r->comps && c < r->comps->nlig; c++)
			if (meme_id(r->comps, c, "ELT_ID", elt)) {
				somme += valeur_composant(ev, r, reg, c);
				composants++;
			}
		if (v < 0) {
			v = tajout(vars);
			tseti(vars, v, "VAR_I_CODE", rub);
			tseti(vars, v, "CTT_ID", ev->ctt);
			tseti(vars, v, "ETAB_ID", etab);
			tset(vars, v, "VAR_PERIODE", ev->m->per);
			tset(vars, v, "VAR_DATE_DEB", ev->m->deb);
			tset(vars, v, "VAR_DATE_FIN", ev->m->fin);
			tset(vars, v, "VAR_LIB", *ts(r->regles, l, "REG_LIB_BUL") ? ts(r->regles, l, "REG_LIB_BUL") : ts(r->regles, l, "REG_LIBELLE"));
		}
		tsetr(vars, v, colonnes[type - 1], composants ? coef * somme : coef);
	}
}

/* Theoretical hours of one day for the contract. */
static double heures_jour(const Table *ht, const Table *ctt, const Mois *m, int jour)
{
	char date[24];
	snprintf(date, sizeof date, "%s%02d", m->per, jour);
	int js = jour_semaine(m->annee, m->mois, jour);
	double h = 0;
	int lignes = 0;
	for (int l = 0; ht && l < ht->nlig; l++) {
		const char *d = ts(ht, l, "HTHEO_DATE_DEB"), *f = ts(ht, l, "HTHEO_DATE_FIN");
		if ((*d && strcmp(d, date) > 0) || (*f && strcmp(f, date) < 0))
			continue;
		lignes++;
		if (ti(ht, l, "HTHEO_I_JOUR") == js)
			h += tr(ht, l, "HTHEO_R_HEURES");
	}
	if (lignes || js > 5)
		return h;
	int ouvres = 0;
	for (int j = 1; j <= m->jours; j++)
		ouvres += jour_semaine(m->annee, m->mois, j) <= 5;
	return tr(ctt, 0, "CTT_R_NB_HEURES") / ouvres;
}

/* The 51 maps m0..m50 in the order of AppelMoteurPaie: m0 Etablissement, m3 Contrat (BRIDATOContrat),
 * m4 ValeurReference, m7 Evt, m8 EvtTraite, m9 HeureTheo, m12 SalaireDeBase, m26 RttSuivi, m50 EvtDuree. */
EXPORT uint32_t ExecuterIAPrepaPaie(uint32_t adrIa,
	CHAINE m0, CHAINE m1, CHAINE m2, CHAINE m3, CHAINE m4, CHAINE m5, CHAINE m6, CHAINE m7, CHAINE m8, CHAINE m9, CHAINE m10, CHAINE m11,
	CHAINE m12, CHAINE m13, CHAINE m14, CHAINE m15, CHAINE m16, CHAINE m17, CHAINE m18, CHAINE m19, CHAINE m20, CHAINE m21, CHAINE m22, CHAINE m23,
	CHAINE m24, CHAINE m25, CHAINE m26, CHAINE m27, CHAINE m28, CHAINE m29, CHAINE m30, CHAINE m31, CHAINE m32, CHAINE m33, CHAINE m34, CHAINE m35,
	CHAINE m36, CHAINE m37, CHAINE m38, CHAINE m39, CHAINE m40, CHAINE m41, CHAINE m42, CHAINE m43, CHAINE m44, CHAINE m45, CHAINE m46, CHAINE m47,
	CHAINE m48, CHAINE m49, CHAINE m50,
	double tauxAt, int32_t taillePP, int32_t idHoraireCtt, uint8_t *outPlanPaie, int32_t tailleNomFichier, uint8_t *outVariables,
	uint8_t *outEvtTraite, uint8_t *outRttSuivi, uint8_t *outEvtDuree, int32_t estPremierBulletin, int32_t trouverNet)
{
	(void)tauxAt, (void)idHoraireCtt, (void)estPremierBulletin, (void)trouverNet;
	IA *ia = trouver_ia(adrIa, PREPA);
	if (ia == NULL)
		return ERR_IA;
	CHAINE noms[] = {m0, m1, m2, m3, m4, m5, m6, m7, m8, m9, m10, m11, m12, m13, m14, m15, m16,
			 m17, m18, m19, m20, m21, m22, m23, m24, m25, m26, m27, m28, m29, m30, m31, m32, m33,
			 m34, m35, m36, m37, m38, m39, m40, m41, m42, m43, m44, m45, m46, m47, m48, m49, m50};
	Table *etab = NULL, *ctt = NULL, *vr = NULL, *evts = NULL, *evtTraite = NULL, *ht = NULL, *sdb = NULL, *rtt = NULL, *evtDuree = NULL;
	Table **dest[51] = {0};
	dest[0] = &etab, dest[3] = &ctt, dest[4] = &vr, dest[7] = &evts, dest[8] = &evtTraite, dest[9] = &ht;
	dest[12] = &sdb, dest[26] = &rtt, dest[50] = &evtDuree;
	if (charger(51, noms, dest, 0))
		return ERR_FICHIER;
	uint32_t res = OK;
	Mois m = mois_de(ia->annee, ia->mois);
	long idCtt = ti(ctt, 0, "CTT_ID"), idEtab = tv(ctt, 0, "ETAB_ID") ? ti(ctt, 0, "ETAB_ID") : ti(etab, 0, "ETAB_ID");
	const char *plan = ctt->nlig ? choisir_plan(ia, ctt) : NULL;
	if (plan == NULL) {
		if (ctt->nlig == 0)
			erreur("Aucun contrat à préparer");
		else if (*ts(ctt, 0, "PP_CODE"))
			erreur("Le plan de paie %s du contrat %ld est introuvable", ts(ctt, 0, "PP_CODE"), idCtt);
		else
			erreur("Aucun plan de paie pour le contrat %ld", idCtt);
		res = ERR_CALCUL;
		goto fin;
	}
	ecrire_u16(outPlanPaie, taillePP, plan);

	/* Variables: the base salary, then the applicable rules. */
	Table *vars = table_structure(ia->struct_var);
	long rubs[512];
	int n = rubriques_plan(ia, plan, &m, rubs, 512), rubSalaire = 0;
	for (int i = 0; i < n && !rubSalaire; i++) {
		int r = ligne_rubrique(ia->rub, rubs[i]);
		if (rubs[i] < 2000 && r >= 0 && tb(ia->rub, r, "RUB_B_SAI_BASE_SAL") && tb(ia->rub, r, "RUB_B_SAI_TAUX_SAL"))
			rubSalaire = rubs[i];
	}
	for (int i = 0; i < n && !rubSalaire; i++)
		if (rubs[i] < 2000)
			rubSalaire = rubs[i];
	/* the salary rows of the latest period (SDB_DATE_PERIODE) not after the month */
	char derniere[16] = "";
	for (int pas = 0; pas < 2; pas++)
	for (int l = 0; rubSalaire && l < sdb->nlig; l++) {
		if ((tv(sdb, l, "CTT_ID") && ti(sdb, l, "CTT_ID") != idCtt) || !chevauche(ts(sdb, l, "SDB_DATE_DEB"), ts(sdb, l, "SDB_DATE_FIN"), &m) ||
		    strncmp(ts(sdb, l, "SDB_DATE_PERIODE"), m.per, 6) > 0)
			continue;
		if (pas == 0) {
			if (strcmp(ts(sdb, l, "SDB_DATE_PERIODE"), derniere) > 0)
				snprintf(derniere, sizeof derniere, "%s", ts(sdb, l, "SDB_DATE_PERIODE"));
			continue;
		}
		if (strcmp(ts(sdb, l, "SDB_DATE_PERIODE"), derniere) != 0)
			continue;
		int v = tajout(vars);
		double base = tr(sdb, l, "SDB_R_BASE_SAL"), taux = tr(sdb, l, "SDB_R_TX_SAL");
		tseti(vars, v, "VAR_I_CODE", rubSalaire);
		tseti(vars, v, "CTT_ID", idCtt);
		tseti(vars, v, "ETAB_ID", idEtab);
		tset(vars, v, "VAR_PERIODE", m.per);
		tset(vars, v, "VAR_DATE_DEB", m.deb);
		tset(vars, v, "VAR_DATE_FIN", m.fin);
		tset(vars, v, "VAR_LIB", ts(sdb, l, "SDB_LIBELLE"));
		tsetr(vars, v, "VAR_R_BASE_SAL", base);
		tsetr(vars, v, "VAR_R_TX_SAL", taux);
		tsetr(vars, v, "VAR_R_MT_SAL", tv(sdb, l, "SDB_R_MT_SAL") ? tr(sdb, l, "SDB_R_MT_SAL") : arrondi(base * taux));
	}
	Evaluation ev = {ia, &ia->dossier, vr, &m, idCtt, 0, 0};
	for (int l = 0; ia->commun.regles && l < ia->commun.regles->nlig; l++)
		if (regle_active(ia->commun.regles, l, &m) && regle_commune_applicable(ia->conv, ti(ia->commun.regles, l, "REG_ID"), ts(ctt, 0, "PC_CODE")))
			variable_regle(&ev, &ia->commun, l, vars, idEtab);
	for (int l = 0; ia->dossier.regles && l < ia->dossier.regles->nlig; l++)
		if (regle_active(ia->dossier.regles, l, &m) &&
		    regle_dossier_applicable(ia->regle_ctt, ia->regle_etab, ti(ia->dossier.regles, l, "REG_ID"), idCtt, idEtab))
			variable_regle(&ev, &ia->dossier, l, vars, idEtab);
	if ((res = sortir(vars, outVariables, tailleNomFichier)))
		goto fin;

	/* Events of the month: treated events, durations, and the RTT follow-up. */
	Table *traites = table_structure(evtTraite), *durees = table_structure(evtDuree), *suivi = table_structure(rtt);
	traites->zero_reels = durees->zero_reels = suivi->zero_reels = 1;
	const char *entree = ts(ctt, 0, "CTT_DATE_ENTREE"), *sortie = ts(ctt, 0, "CTT_DATE_SORTIE");
	double absents[32] = {0};   /* per day: 1 absence, 2 paid leave */
	for (int l = 0; l < evts->nlig; l++) {
		const char *d = ts(evts, l, "EVTS_DATE_DEB"), *f = ts(evts, l, "EVTS_DATE_FIN");
		if (!*d || !chevauche(d, f, &m))
			continue;
		const char *deb = strcmp(d, m.deb) > 0 ? d : m.deb, *fin = *f && strcmp(f, m.fin) < 0 ? f : m.fin;
		int j1 = atoi(deb + 6), j2 = atoi(fin + 6);
		double heures = 0;
		for (int j = j1; j <= j2; j++) {
			heures += heures_jour(ht, ctt, &m, j);
			absents[j] = strcmp(ts(evts, l, "ET_CODE"), "1") == 0 ? 2 : 1;
		}
		int t = tajout(traites);
		char d8[9], f8[9];
		snprintf(d8, 9, "%.8s", deb), snprintf(f8, 9, "%.8s", fin);
		tseti(traites, t, "ETR_ID", 0);
		tset(traites, t, "ETR_DATE_DEB", d8);
		tset(traites, t, "ETR_DATE_FIN", f8);
		tseti(traites, t, "ETR_I_PERIODE", atol(m.per));
		tseti(traites, t, "EVTS_ID", ti(evts, l, "EVTS_ID"));
		tseti(traites, t, "CTT_ID", idCtt);
		tseti(traites, t, "ETR_I_NB_JOURS_TRAITE", j2 - j1 + 1);
		tsetr(traites, t, "ETR_R_HRS_INDEM", arrondi(heures));
		tsetb(traites, t, "ETR_B_IGNORE", 0);
		int e = tajout(durees);
		tseti(durees, e, "EVD_ID", 0);
		tseti(durees, e, "EVTS_ID", ti(evts, l, "EVTS_ID"));
		tseti(durees, e, "CTT_ID", idCtt);
		tset(durees, e, "EVD_PERIODE_CALCUL", m.per);
		tsetr(durees, e, "EVD_R_DUREE", arrondi(heures));
		tsetr(durees, e, "EVD_R_DUREE1", arrondi(heures));
	}
	int travailles = 0, abs = 0, cp = 0;
	for (int j = 1; j <= m.jours; j++) {
		char date[24];
		snprintf(date, sizeof date, "%s%02d", m.per, j);
		if ((*entree && strcmp(date, entree) < 0) || (*sortie && strcmp(date, sortie) > 0) || heures_jour(ht, ctt, &m, j) <= 0)
			continue;
		if (absents[j] == 2)
			cp++;
		else if (absents[j] == 1)
			abs++;
		else
			travailles++;
	}
	int s = tajout(suivi);
	tseti(suivi, s, "RS_ID", 0);
	tset(suivi, s, "RS_PERIODE", m.per);
	tseti(suivi, s, "CTT_ID", idCtt);
	tsetr(suivi, s, "RS_R_JOURS_TRAVAILLES", travailles);
	tsetr(suivi, s, "RS_R_ABS", abs);
	tsetr(suivi, s, "RS_R_CP_PRIS", cp);
	if ((res = sortir(traites, outEvtTraite, tailleNomFichier)) == OK && (res = sortir(suivi, outRttSuivi, tailleNomFichier)) == OK)
		res = sortir(durees, outEvtDuree, tailleNomFichier);
	else
		table_liberer(durees);
fin:
	for (int i = 0; i < 51; i++)
		if (dest[i])
			table_liberer(*dest[i]);
	return res;
}

/* ---------------------------------------------------------------- payslip */

EXPORT uint32_t InitialiserIAProdBulletin(CHAINE schema, CHAINE adresse, CHAINE utilisateur, CHAINE mdp, CHAINE structure, CHAINE rubriques,
	CHAINE familles, CHAINE familleRubriques, CHAINE lignePp, CHAINE pp, CHAINE grille, CHAINE ligneGrille, uint32_t *adrIa)
{
	(void)schema, (void)adresse, (void)utilisateur, (void)mdp;
	if (fichier_structure(structure))
		return ERR_FICHIER;
	IA *ia = calloc(1, sizeof *ia);
	ia->genre = BULLETIN;
	CHAINE noms[] = {rubriques, familles, familleRubriques, lignePp, pp, grille, ligneGrille};
	Table **dest[] = {&ia->rub, NULL, NULL, &ia->lpp, &ia->pp, NULL, NULL};
	if (charger(7, noms, dest, 0)) {
		free(ia);
		return ERR_FICHIER;
	}
	return nouvelle_ia(ia, adrIa);
}

EXPORT uint32_t LibererIAProdBulletin(uint32_t adrIa) { return liberer_handle(adrIa, BULLETIN); }

EXPORT uint32_t FournirInfosDossierIAProdBulletin(uint32_t adrIa, CHAINE grilleDossier, CHAINE ligneGrilleDossier)
{
	if (trouver_ia(adrIa, BULLETIN) == NULL)
		return ERR_IA;
	CHAINE noms[] = {grilleDossier, ligneGrilleDossier};
	Table **dest[] = {NULL, NULL};
	return charger(2, noms, dest, 0);
}

/* Sum of the contract's variables of one rubric: mt[0..5] (base, rate, amount x 2), and which were given. */
static int valeurs_rubrique(const Table *vars, long rub, long ctt, double mt[10], int donne[10], const char **lib)
{
	static const char *colonnes[] = {"VAR_R_BASE_SAL", "VAR_R_TX_SAL", "VAR_R_MT_SAL", "VAR_R_BASE_PAT", "VAR_R_TX_PAT", "VAR_R_MT_PAT",
					 "VAR_R_ELT_7", "VAR_R_ELT_8", "VAR_R_ELT_9", "VAR_R_ELT_10"};
	int trouve = 0;
	for (int l = 0; l < vars->nlig; l++) {
		if (!meme_id(vars, l, "VAR_I_CODE", rub) || (tv(vars, l, "CTT_ID") && ti(vars, l, "CTT_ID") && ti(vars, l, "CTT_ID") != ctt))
			continue;
		trouve = 1;
		if (*ts(vars, l, "VAR_LIB"))
			*lib = ts(vars, l, "VAR_LIB");
		for (int i = 0; i < 10; i++)
			if (tv(vars, l, colonnes[i])) {
				/* rates are not summed: the last one given stands */
				mt[i] = (i == 1 || i == 4 || !donne[i]) ? tr(vars, l, colonnes[i]) : mt[i] + tr(vars, l, colonnes[i]);
				donne[i] = 1;
			}
	}
	return trouve;
}

static void ligne_bulletin(Table *lb, long rub, const char *lib, const double mt[10])
{
	char col[16];
	int l = tajout(lb);
	tseti(lb, l, "LB_ID", 0);
	tseti(lb, l, "BUL_ID", 0);
	tseti(lb, l, "RUB_ID", rub);
	tset(lb, l, "LB_LIBELLE", lib);
	for (int i = 0; i < 10; i++) {
		snprintf(col, sizeof col, "LB_R_MT_%d", i + 1);
		tsetr(lb, l, col, arrondi(mt[i]));
	}
	tsetb(lb, l, "LB_B_CRDS", 0);
	tsetb(lb, l, "LB_B_FORF_SOC", 0);
}

EXPORT uint32_t ExecuterIAProdBulletin(uint32_t adrIa, int32_t mois, int32_t annee, CHAINE cfmEtablissement, CHAINE cfmSalarie, CHAINE cfmAnciennete,
	CHAINE cfmContrat, CHAINE cfmVariables, CHAINE cfmVariablesPeriodePrece, CHAINE cfmCumuls, CHAINE cfmMemoires, CHAINE cfmStrucBulletin,
	CHAINE cfmStrucLigneBulletin, uint8_t *outBulletin, uint8_t *outLigneBulletin, int32_t tailleNomFichierMap, CHAINE modele,
	CHAINE cfmLigneBulletinOrigine, int32_t moisRegul, int32_t anneeRegul, int32_t trouverNet)
{
	(void)trouverNet;
	IA *ia = trouver_ia(adrIa, BULLETIN);
	if (ia == NULL)
		return ERR_IA;
	if (mois < 1 || mois > 12) {
		erreur("Mois de calcul invalide : %d", mois);
		return ERR_CALCUL;
	}
	Table *sal = NULL, *ctt = NULL, *vars = NULL, *sb = NULL, *slb = NULL;
	CHAINE noms[] = {cfmEtablissement, cfmSalarie, cfmAnciennete, cfmContrat, cfmVariables, cfmVariablesPeriodePrece, cfmCumuls, cfmMemoires,
			 cfmStrucBulletin, cfmStrucLigneBulletin, cfmLigneBulletinOrigine};
	Table **dest[] = {NULL, &sal, NULL, &ctt, &vars, NULL, NULL, NULL, &sb, &slb, NULL};
	if (charger(11, noms, dest, 1))
		return ERR_FICHIER;
	uint32_t res = OK;
	Mois m = mois_de(annee, mois);
	const char *plan = ts(ctt, 0, "PP_CODE");
	long idCtt = ti(ctt, 0, "CTT_ID");
	if (ctt->nlig == 0 || *plan == 0) {
		erreur("Le contrat %ld n'a pas de plan de paie", idCtt);
		res = ERR_CALCUL;
		goto fin;
	}

	Table *bul = table_structure(sb), *lb = table_structure(slb);
	lb->zero_reels = 1;
	long rubs[512];
	int n = rubriques_plan(ia, plan, &m, rubs, 512);
	if (n == 0) {
		erreur("Le plan de paie %s n'a aucune rubrique pour %s", plan, m.per);
		table_liberer(bul), table_liberer(lb);
		res = ERR_CALCUL;
		goto fin;
	}
	/* Gains first (they make the gross salary), then contributions and other lines. */
	double brut = 0, retenues = 0, patronal = 0;
	for (int passe = 0; passe < 2; passe++)
		for (int i = 0; i < n; i++) {
			long rub = rubs[i];
			if (rub == 2000 || rub == 9950 || (passe == 0) != (rub < 2000))
				continue;
			double mt[10] = {0};
			int donne[10] = {0};
			int r = ligne_rubrique(ia->rub, rub);
			const char *lib = ts(ia->rub, r, "RUB_LIB");
			valeurs_rubrique(vars, rub, idCtt, mt, donne, &lib);
			if (rub < 2000) {
				if (!donne[2])
					mt[2] = arrondi(mt[0] * mt[1]);
				if (!donne[5])
					mt[5] = arrondi(mt[3] * mt[4]);
				brut += mt[2];
			} else if (rub < 9000) {
				if (!donne[0])
					mt[0] = brut;
				if (!donne[3])
					mt[3] = brut;
				if (!donne[2])
					mt[2] = arrondi(mt[0] * mt[1] / 100);
				if (!donne[5])
					mt[5] = arrondi(mt[3] * mt[4] / 100);
				retenues += mt[2];
				patronal += mt[5];
			}
			ligne_bulletin(lb, rub, lib, mt);
		}
	double totalBrut[10] = {0, 0, arrondi(brut)};
	ligne_bulletin(lb, 2000, *ts(ia->rub, ligne_rubrique(ia->rub, 2000), "RUB_LIB") ? ts(ia->rub, ligne_rubrique(ia->rub, 2000), "RUB_LIB") : "Salaire brut", totalBrut);
	double net[10] = {0, arrondi(brut), arrondi(retenues), 0, 0, 0, arrondi(brut - retenues), arrondi(patronal)};
	ligne_bulletin(lb, 9950, *ts(ia->rub, ligne_rubrique(ia->rub, 9950), "RUB_LIB") ? ts(ia->rub, ligne_rubrique(ia->rub, 9950), "RUB_LIB") : "Net \xe0 payer", net);

	int b = tajout(bul);
	char nomPrenom[256], adr3[256], regul[24] = "";
	const char *entree = ts(ctt, 0, "CTT_DATE_ENTREE"), *sortie = ts(ctt, 0, "CTT_DATE_SORTIE");
	snprintf(nomPrenom, sizeof nomPrenom, "%s %s", *ts(sal, 0, "SAL_NOM_USAGE") ? ts(sal, 0, "SAL_NOM_USAGE") : ts(sal, 0, "SAL_NOM_NAISSANCE"), ts(sal, 0, "SAL_PRENOM"));
	snprintf(adr3, sizeof adr3, "%s %s", ts(sal, 0, "SAL_CODE_POSTAL"), ts(sal, 0, "SAL_VILLE"));
	/* A regularisation period is one other than the month calculated. */
	if (moisRegul > 0 && anneeRegul > 0 && (moisRegul != mois || anneeRegul != annee))
		snprintf(regul, sizeof regul, "%04d%02d", anneeRegul, moisRegul);
	tseti(bul, b, "BUL_ID", 0);
	tseti(bul, b, "CTT_ID", idCtt);
	tseti(bul, b, "DAA_ID", 0);
	tset(bul, b, "BUL_DATE", m.fin);
	tset(bul, b, "BUL_DATE_DEB", *entree && strcmp(entree, m.deb) > 0 ? entree : m.deb);
	tset(bul, b, "BUL_DATE_FIN", *sortie && strcmp(sortie, m.fin) < 0 ? sortie : m.fin);
	tset(bul, b, "BUL_DATE_REGL", m.fin);
	tset(bul, b, "BUL_NOM_PRENOM_SAL", nomPrenom);
	tset(bul, b, "BUL_ADR1_SAL", ts(sal, 0, "SAL_NUM_LIB_VOIE"));
	tset(bul, b, "BUL_ADR2_SAL", ts(sal, 0, "SAL_CPLT_ADRESSE"));
	tset(bul, b, "BUL_ADR3_SAL", adr3);
	tset(bul, b, "BUL_SAL_PAYS", ts(sal, 0, "SAL_PAYS"));
	tset(bul, b, "BUL_MODELE", latin1(modele));
	tsetb(bul, b, "BUL_B_CUMULE", 0);
	tset(bul, b, "BUL_PERIODE_REGUL", regul);
	tset(bul, b, "PP_CODE", plan);
	if ((res = sortir(bul, outBulletin, tailleNomFichierMap)) == OK)
		res = sortir(lb, outLigneBulletin, tailleNomFichierMap);
	else
		table_liberer(lb);
fin:
	for (int i = 0; i < 11; i++)
		if (dest[i])
			table_liberer(*dest[i]);
	return res;
}

/* ---------------------------------------------------------------- reference values to fill */

typedef struct {
	Evaluation ev;
	Table *sortie, *refsDossier, *refsCommun, *libref;
	const Table *ctt;
	int lctt;
	long sal, etab;
} Recherche;

static void reference_a_renseigner(void *ctx, const Regles *r, long reg, long ref, int comp, int param)
{
	Recherche *x = ctx;
	double v;
	if ((comp >= 0 && tv(r->comps, comp, "EC_R_VALEUR_SAISIE")) || valeur_parametre(r, x->ev.dossier, reg, ref, &v))
		return;
	for (int l = 0; l < x->sortie->nlig; l++)
		if (meme_id(x->sortie, l, "REF_ID", ref) && meme_id(x->sortie, l, "CTT_ID", x->ev.ctt))
			return;
	const char *pc = ts(x->ctt, x->lctt, "PC_CODE"), *lib = comp >= 0 ? ts(r->comps, comp, "EC_REF_LIBELLE") : "";
	(void)param;
	for (int l = 0; x->libref && l < x->libref->nlig; l++)
		if (meme_id(x->libref, l, "REF_ID", ref) && (strcmp(ts(x->libref, l, "PC_CODE"), pc) == 0 || !*lib))
			lib = ts(x->libref, l, "LR_LIBELLE");
	const Table *refs = r->refs ? r->refs : x->refsCommun;
	for (int l = 0; !*lib && refs && l < refs->nlig; l++)
		if (meme_id(refs, l, "REF_ID", ref))
			lib = ts(refs, l, "REF_LIBELLE");
	int s = tajout(x->sortie);
	tseti(x->sortie, s, "VR_ID", 0);
	tseti(x->sortie, s, "REF_ID", ref);
	tset(x->sortie, s, "VR_PERIODE", x->ev.m->per);
	tseti(x->sortie, s, "ETAB_ID", x->etab);
	tseti(x->sortie, s, "SAL_ID", x->sal);
	tseti(x->sortie, s, "CTT_ID", x->ev.ctt);
	tset(x->sortie, s, "VR_VALEUR", "");
	tset(x->sortie, s, "VR_REF_LIBELLE", lib);
	tset(x->sortie, s, "PC_CODE", pc);
	tsetb(x->sortie, s, "VR_B_MAINTIEN", 0);
}

/* The reference values to fill, from the 33 maps in the order of 003's signature (a NULL name is
 * skipped); base64: the output map holds the CSV in Base64, as the older wrapper reads it. */
static uint32_t references_a_renseigner(CHAINE *noms, int32_t moisCalcul, int32_t anneeCalcul, int32_t tailleNomFichierMap,
	uint8_t *cfmRetourValeurReference, int base64)
{
	Table *etab = NULL, *sal = NULL, *ctt = NULL, *re = NULL, *rc = NULL, *svr = NULL, *conv = NULL, *libref = NULL;
	Regles d = {0}, c = {0};
	Table **dest[] = {&etab, &sal, NULL, &ctt, &re, &rc, &d.regles, &svr, NULL, NULL, NULL, &d.elts, &d.comps, &d.refs, &c.regles, NULL,
			  NULL, NULL, &c.elts, &c.comps, &c.refs, &conv, &libref, &c.params, NULL, NULL, NULL, NULL, &d.params, NULL, NULL, NULL, NULL};
	int code = charger(33, noms, dest, 1);
	if (code == OK && (moisCalcul < 1 || moisCalcul > 12)) {
		erreur("Mois de calcul invalide : %d", moisCalcul);
		code = ERR_CALCUL;
	}
	if (code != OK) {
		ecrire_u16(cfmRetourValeurReference, tailleNomFichierMap, derniere_erreur());
		goto fin;
	}
	Mois m = mois_de(anneeCalcul, moisCalcul);
	Recherche x = {{NULL, &d, NULL, &m, 0, 0, 0}, table_structure(svr), d.refs, c.refs, libref, ctt, 0, 0, 0};
	x.sortie->base64 = base64;
	for (int k = 0; k < ctt->nlig; k++) {
		x.ev.ctt = ti(ctt, k, "CTT_ID");
		x.lctt = k;
		x.etab = tv(ctt, k, "ETAB_ID") ? ti(ctt, k, "ETAB_ID") : etab->nlig == 1 ? ti(etab, 0, "ETAB_ID") : 0;
		x.sal = tv(ctt, k, "SAL_ID") ? ti(ctt, k, "SAL_ID") : sal->nlig == 1 ? ti(sal, 0, "SAL_ID") : 0;
		for (int l = 0; l < c.regles->nlig; l++)
			if (regle_active(c.regles, l, &m) && regle_commune_applicable(conv, ti(c.regles, l, "REG_ID"), ts(ctt, k, "PC_CODE")))
				references_regle(&c, ti(c.regles, l, "REG_ID"), reference_a_renseigner, &x);
		for (int l = 0; l < d.regles->nlig; l++) {
			long reg = ti(d.regles, l, "REG_ID");
			int lie = regle_dossier_applicable(rc, NULL, reg, x.ev.ctt, 0);
			for (int e = 0; !lie && re && e < re->nlig; e++)
				lie = meme_id(re, e, "REG_ID", reg) && (x.etab == 0 || meme_id(re, e, "ETAB_ID", x.etab));
			if (lie && regle_active(d.regles, l, &m))
				references_regle(&d, reg, reference_a_renseigner, &x);
		}
	}
	code = sortir(x.sortie, cfmRetourValeurReference, tailleNomFichierMap);
	if (code != OK)
		ecrire_u16(cfmRetourValeurReference, tailleNomFichierMap, derniere_erreur());
fin:
	for (int i = 0; i < 33; i++)
		if (dest[i])
			table_liberer(*dest[i]);
	return code;
}

/* Two wrappers import this export with 37 arguments: 003's (cfmEtablissement, cfmSalarie,
 * cfmAnciennete, cfmContrat, moisCalcul, anneeCalcul, 29 maps, tailleNomFichierMap, buffer) and the
 * older one of 004 Traitements/D5 (schema, "host:port", user, password, structure file, the same
 * four maps, moisCalcul, anneeCalcul, 24 maps, tailleNomFichierMap, buffer). Every argument takes
 * one 64-bit slot, so the month tells them apart: slot 4 in the first, slot 9 in the second. */
EXPORT uint32_t ReferenceContratARenseigner(uintptr_t a0, uintptr_t a1, uintptr_t a2, uintptr_t a3, uintptr_t a4, uintptr_t a5, uintptr_t a6,
	uintptr_t a7, uintptr_t a8, uintptr_t a9, uintptr_t a10, uintptr_t a11, uintptr_t a12, uintptr_t a13, uintptr_t a14, uintptr_t a15,
	uintptr_t a16, uintptr_t a17, uintptr_t a18, uintptr_t a19, uintptr_t a20, uintptr_t a21, uintptr_t a22, uintptr_t a23, uintptr_t a24,
	uintptr_t a25, uintptr_t a26, uintptr_t a27, uintptr_t a28, uintptr_t a29, uintptr_t a30, uintptr_t a31, uintptr_t a32, uintptr_t a33,
	uintptr_t a34, int32_t tailleNomFichierMap, uint8_t *cfmRetourValeurReference)
{
	uintptr_t a[] = {a0, a1, a2, a3, a4, a5, a6, a7, a8, a9, a10, a11, a12, a13, a14, a15, a16, a17, a18, a19, a20, a21, a22, a23, a24,
			 a25, a26, a27, a28, a29, a30, a31, a32, a33, a34};
#define M(i) ((CHAINE)a[i])
	if ((uint32_t)a4 >= 1 && (uint32_t)a4 <= 12) {
		CHAINE noms[33];
		for (int i = 0; i < 33; i++)
			noms[i] = M(i < 4 ? i : i + 2);
		return references_a_renseigner(noms, (int32_t)a4, (int32_t)a5, tailleNomFichierMap, cfmRetourValeurReference, 0);
	}
	if ((uint32_t)a9 >= 1 && (uint32_t)a9 <= 12) {
		if (fichier_structure(M(4))) {
			ecrire_u16(cfmRetourValeurReference, tailleNomFichierMap, derniere_erreur());
			return ERR_FICHIER;
		}
		/* 003's order: the D5 maps where they stand, NULL for the 003 maps it does not send. */
		CHAINE noms[33] = {M(5), M(6), M(7), M(8), M(11), M(12), M(13), M(14), M(15), M(16), M(17), M(18), M(19), M(20), M(21), M(22), M(23),
				   M(24), M(25), M(26), M(27), M(28), M(29), M(30), M(31), M(32), M(33), NULL, NULL, NULL, NULL, NULL, NULL};
		CHAINE grilleConventionnelle[] = {M(34)};
		Table **rien[] = {NULL};
		if (charger(1, grilleConventionnelle, rien, 0)) {
			ecrire_u16(cfmRetourValeurReference, tailleNomFichierMap, derniere_erreur());
			return ERR_FICHIER;
		}
		return references_a_renseigner(noms, (int32_t)a9, (int32_t)a10, tailleNomFichierMap, cfmRetourValeurReference, 1);
	}
#undef M
	erreur("Mois de calcul invalide");
	ecrire_u16(cfmRetourValeurReference, tailleNomFichierMap, derniere_erreur());
	return ERR_CALCUL;
}

/* ---------------------------------------------------------------- contribution statement */

EXPORT uint32_t InitialiserIACalculBordereau(CHAINE schema, CHAINE adresse, CHAINE utilisateur, CHAINE mdp, CHAINE structure, CHAINE rubriques,
	CHAINE familles, CHAINE familleRubrique, CHAINE lignePP, CHAINE pp, uint32_t *adrIa)
{
	(void)schema, (void)adresse, (void)utilisateur, (void)mdp;
	if (fichier_structure(structure))
		return ERR_FICHIER;
	IA *ia = calloc(1, sizeof *ia);
	ia->genre = BORDEREAU;
	CHAINE noms[] = {rubriques, familles, familleRubrique, lignePP, pp};
	Table **dest[] = {&ia->rub, NULL, NULL, &ia->lpp, &ia->pp};
	if (charger(5, noms, dest, 0)) {
		free(ia);
		return ERR_FICHIER;
	}
	return nouvelle_ia(ia, adrIa);
}

EXPORT uint32_t LibererIACalculBordereau(uint32_t adrIa) { return liberer_handle(adrIa, BORDEREAU); }

EXPORT uint32_t ExecuterIACalculBordereau(uint32_t adrIa, CHAINE cfmEtablissement, CHAINE cfmSalarie, CHAINE cfmContrat, CHAINE cfmFichierBulletin,
	int32_t mois, int32_t annee, int32_t tailleCfm, double effectif, uint8_t *outCFMBordereau)
{
	(void)effectif;
	IA *ia = trouver_ia(adrIa, BORDEREAU);
	if (ia == NULL)
		return ERR_IA;
	Table *etab = NULL, *ctt = NULL, *lignes = NULL;
	CHAINE noms[] = {cfmEtablissement, cfmSalarie, cfmContrat, cfmFichierBulletin};
	Table **dest[] = {&etab, NULL, &ctt, &lignes};
	if (charger(4, noms, dest, 0))
		return ERR_FICHIER;
	Mois m = mois_de(annee, mois);
	Table *b = table_structure(NULL);
	b->zero_reels = 1;
	static const char *cols[][2] = {{"CTP", "String"}, {"QUALIF", "String"}, {"CTT_ID", "Integer"}, {"RUB_ID", "Integer"}, {"DATE", "String"},
					{"INSEE", "String"}, {"ETAB_ID", "Integer"}, {"BASE", "Float"}, {"TAUX_SAL", "Float"}, {"TAUX_PAT", "Float"},
					{"TAUX_DECL", "Float"}, {"MONTANT_SAL", "Float"}, {"MONTANT_PAT", "Float"}};
	static const int tailles[] = {3, 3, 0, 0, 6, 5, 0, 0, 0, 0, 0, 0, 0};
	for (int i = 0; i < 13; i++)
		table_colonne(b, cols[i][0], cols[i][1], tailles[i]);
	for (int l = 0; l < lignes->nlig; l++) {
		long rub = ti(lignes, l, "RUB_ID"), idCtt = ti(lignes, l, "CTT_ID"), idEtab = ti(lignes, l, "ETAB_ID");
		if (rub <= 2000 || rub >= 9000)
			continue;
		int c = -1, e = -1;
		for (int k = 0; k < ctt->nlig && c < 0; k++)
			if (meme_id(ctt, k, "CTT_ID", idCtt))
				c = k;
		for (int k = 0; k < etab->nlig && e < 0; k++)
			if (meme_id(etab, k, "ETAB_ID", idEtab))
				e = k;
		const char *plan = ts(ctt, c, "PP_CODE"), *ctp = "", *qualif = "";
		for (int k = 0; ia->lpp && k < ia->lpp->nlig; k++)
			if (meme_id(ia->lpp, k, "RUB_ID", rub) && strcmp(ts(ia->lpp, k, "PP_CODE"), plan) == 0 &&
			    chevauche(ts(ia->lpp, k, "LPP_DATE_PER_DEB_VAL"), ts(ia->lpp, k, "LPP_DATE_PER_FIN_VAL"), &m)) {
				ctp = ts(ia->lpp, k, "LPP_CODE_SPEC");
				qualif = ts(ia->lpp, k, "LPP_CODE_QUAL");
				break;
			}
		if (*ctp == 0)
			continue;
		char date[7];
		snprintf(date, sizeof date, "%.6s", *ts(lignes, l, "BUL_DATE_DEB") ? ts(lignes, l, "BUL_DATE_DEB") : m.per);
		const char *insee = ts(etab, e, "ETAB_CODE_INSEE");
		int s = -1;
		for (int k = 0; k < b->nlig && s < 0; k++)
			if (!strcmp(ts(b, k, "CTP"), ctp) && !strcmp(ts(b, k, "QUALIF"), qualif) && meme_id(b, k, "CTT_ID", idCtt) &&
			    meme_id(b, k, "RUB_ID", rub) && !strcmp(ts(b, k, "DATE"), date) && !strcmp(ts(b, k, "INSEE"), insee))
				s = k;
		double base = tr(lignes, l, "LB_R_MT_1") != 0 ? tr(lignes, l, "LB_R_MT_1") : tr(lignes, l, "LB_R_MT_4");
		if (s < 0) {
			s = tajout(b);
			tset(b, s, "CTP", ctp);
			tset(b, s, "QUALIF", qualif);
			tseti(b, s, "CTT_ID", idCtt);
			tseti(b, s, "RUB_ID", rub);
			tset(b, s, "DATE", date);
			tset(b, s, "INSEE", insee);
			tseti(b, s, "ETAB_ID", idEtab);
			tsetr(b, s, "TAUX_SAL", tr(lignes, l, "LB_R_MT_2"));
			tsetr(b, s, "TAUX_PAT", tr(lignes, l, "LB_R_MT_5"));
			tsetr(b, s, "TAUX_DECL", tr(lignes, l, "LB_R_MT_2") + tr(lignes, l, "LB_R_MT_5"));
		}
		tsetr(b, s, "BASE", arrondi(tr(b, s, "BASE") + base));
		tsetr(b, s, "MONTANT_SAL", arrondi(tr(b, s, "MONTANT_SAL") + tr(lignes, l, "LB_R_MT_3")));
		tsetr(b, s, "MONTANT_PAT", arrondi(tr(b, s, "MONTANT_PAT") + tr(lignes, l, "LB_R_MT_6")));
	}
	uint32_t res = sortir(b, outCFMBordereau, tailleCfm);
	table_liberer(etab), table_liberer(ctt), table_liberer(lignes);
	return res;
}

/* ---------------------------------------------------------------- DSN grouping (one global session) */

static struct {
	int ouvert, annee, mois;
	Table *etab, *sal, *ctt, *lignes, *horaires, *vars;
} dsn;

static void remplacer(Table **t, Table *n)
{
	table_liberer(*t);
	*t = n;
}

EXPORT uint32_t InitialiserIACalculRegroupementDsn(CHAINE schema, CHAINE adresse, CHAINE utilisateur, CHAINE mdp, CHAINE structure)
{
	(void)schema, (void)adresse, (void)utilisateur, (void)mdp;
	if (fichier_structure(structure))
		return ERR_FICHIER;
	dsn.ouvert = 1;
	return OK;
}

EXPORT uint32_t LibererIACalculRegroupementDsn(void)
{
	remplacer(&dsn.etab, NULL), remplacer(&dsn.sal, NULL), remplacer(&dsn.ctt, NULL);
	remplacer(&dsn.lignes, NULL), remplacer(&dsn.horaires, NULL), remplacer(&dsn.vars, NULL);
	dsn.ouvert = 0;
	return OK;
}

static uint32_t specifier(Table **t, CHAINE nom)
{
	if (!dsn.ouvert) {
		erreur("IA de calcul regroupement DSN non initialisée");
		return ERR_IA;
	}
	Table *n = table_lire(u16(nom));
	if (n == NULL)
		return ERR_FICHIER;
	remplacer(t, n);
	return OK;
}

EXPORT uint32_t SpecifierEtablissementIACalculRegroupementDsn(CHAINE m) { return specifier(&dsn.etab, m); }
EXPORT uint32_t SpecifierSalarieIACalculRegroupementDsn(CHAINE m) { return specifier(&dsn.sal, m); }
EXPORT uint32_t SpecifierContratIACalculRegroupementDsn(CHAINE m) { return specifier(&dsn.ctt, m); }
EXPORT uint32_t SpecifierLigneBulletinIACalculRegroupementDsn(CHAINE m) { return specifier(&dsn.lignes, m); }
EXPORT uint32_t SpecifierHoraireIACalculRegroupementDsn(CHAINE m) { return specifier(&dsn.horaires, m); }

EXPORT uint32_t SpecifierPeriodeIACalculRegroupementDsn(int32_t annee, int32_t mois, CHAINE cfmVariables)
{
	uint32_t r = specifier(&dsn.vars, cfmVariables);
	if (r == OK)
		dsn.annee = annee, dsn.mois = mois;
	return r;
}

/* DSN field (code before '#') -> payslip rubric and column it is computed from: rubric 0 = every
 * contribution rubric (2001-8999), rubric -1 = every gain rubric (below 2000). */
static const struct {
	const char *code;
	long rub;
	int colonne;
} champs_dsn[] = {
	{"S21.G00.50.004", 9950, 7}, /* payment: net paid */
	{"S21.G00.51.012", -1, 1},  /* remuneration: hours */
	{"S21.G00.51.013", 2000, 3}, /* remuneration: amount = gross salary */
	{"S21.G00.52.002", -1, 3},  /* bonus amount: the gains */
	{"S21.G00.58.004", 9950, 7}, /* net to pay */
	{"S21.G00.78.004", 2000, 3}, /* assessment base: gross salary */
	{"S21.G00.81.003", 0, 1},   /* individual contribution: base */
	{"S21.G00.81.004", 0, 3},   /* individual contribution: employee amount */
	{"S21.G00.81.005", 0, 6},   /* individual contribution: employer amount */
};

EXPORT uint32_t CalculerValeurRubriqueDsn(CHAINE rubrique, double *valeur)
{
	char code[64];
	snprintf(code, sizeof code, "%s", rubrique ? u16(rubrique) : "");
	char *diese = strchr(code, '#');
	if (diese)
		*diese = 0;
	*valeur = 0;
	if (!dsn.ouvert || dsn.ctt == NULL || dsn.lignes == NULL) {
		erreur("Calcul de %s : contrat ou lignes de bulletin non spécifiés", code);
		return ERR_IA;
	}
	long idCtt = ti(dsn.ctt, 0, "CTT_ID");
	if (strcmp(code, "S21.G00.40.013") == 0) { /* working time of the contract */
		*valeur = tr(dsn.ctt, 0, "CTT_R_NB_HEURES");
		return OK;
	}
	if (strcmp(code, "S21.G00.40.012") == 0) { /* reference working time: the schedule */
		*valeur = dsn.horaires && dsn.horaires->nlig ? tr(dsn.horaires, 0, "HOR_R_HEURES") : 0;
		return OK;
	}
	for (size_t i = 0; i < sizeof champs_dsn / sizeof champs_dsn[0]; i++) {
		if (strcmp(code, champs_dsn[i].code) != 0)
			continue;
		char col[16];
		snprintf(col, sizeof col, "LB_R_MT_%d", champs_dsn[i].colonne);
		for (int l = 0; l < dsn.lignes->nlig; l++) {
			long rub = ti(dsn.lignes, l, "RUB_ID");
			if (ti(dsn.lignes, l, "CTT_ID") != idCtt && tv(dsn.lignes, l, "CTT_ID"))
				continue;
			if (champs_dsn[i].rub > 0 ? rub == champs_dsn[i].rub : champs_dsn[i].rub == 0 ? rub > 2000 && rub < 9000 : rub < 2000)
				*valeur += tr(dsn.lignes, l, col);
		}
		*valeur = arrondi(*valeur);
		return OK;
	}
	erreur("Aucune formule pour la rubrique DSN %s", code);
	return ERR_CALCUL;
}
