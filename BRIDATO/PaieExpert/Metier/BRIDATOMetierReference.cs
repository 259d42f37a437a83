using System;
using System.Collections.Generic;
using System.Linq;
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Commun;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.SQL;
using BRIDATO.Util;
using BRIDATOTableRegle = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableRegle;

namespace BRIDATO.PaieExpert.Metier
{
    public class BRIDATOMetierReference : BRIDATOMetierPaieExpert
    {
        /// <summary>
        /// Idsegment du statut catégoriel
        /// </summary>
        private const String RubriqueDsnStatutCategoriel = "S21.G00.40.003";

        /// <summary>
        /// Id de la référence acompte
        /// </summary>
        private const Int32 IdRefAcompte = 141;

        /// <summary>
        /// Liste des références disponibles dans le bulletin
        /// </summary>
        private readonly BRIDATOReference[] ReferencesCommunes;

        /// <summary>
        /// Table des références pour récupérer les références du dossier
        /// </summary>
        private readonly BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableReference tableRefDossier;

        /// <summary>
        /// Table des valeur de références
        /// </summary>
        private readonly BRIDATOTableValeur_reference tableValeur_reference;

        /// <summary>
        /// Table des colonnes traitements
        /// </summary>
        private readonly BRIDATOTableColonne_traitements_mensuels tableColonneTraitementsMensuels;

        /// <summary>
        /// Métier du contrat
        /// </summary>
        private readonly BRIDATOMetierContrat metierContrat;

        public BRIDATOMetierReference(BRIDATOBddDiaClientCnx cDia)
            : base(cDia)
        {
            // The shared references are loaded once per instance, so changes to them later are not
            // seen by this object.
            ReferencesCommunes = (from r in new BRIDATO.PaieExpert.Gestion.Commun.BRIDATOTableReference(cnxCommun).RecupererTous() select new BRIDATOReference(r)).ToArray();

            tableRefDossier = new BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableReference(cnx);
            tableValeur_reference = new BRIDATOTableValeur_reference(cnx);
            tableColonneTraitementsMensuels = new BRIDATOTableColonne_traitements_mensuels(cnx);

            metierContrat = new BRIDATOMetierContrat(cnxDia);
        }

        /// <summary>
        /// Returns one entry per matching shared reference and one per matching per-file reference.
        /// An id present at both levels therefore appears twice, and unknown ids are ignored.
        /// </summary>
        public List<(int idId, int? iType, int? iDonneeType, string libelle)> RecupererTypeReferences(int[] idsRef)
        {
            List<(int idId, int? iType, int? iDonneeType, string libelle)> temp = new List<(int idId, int? iType, int? iDonneeType, string libelle)>();

            // Récupération des références communes
            var reference = from referenceCommune in ReferencesCommunes
                            where idsRef.Contains(referenceCommune.idId)
                            select referenceCommune;

            // Récupération des références dossier
            var references = tableRefDossier.RecupererParListeCles(idsRef);

            foreach (var r in reference)
            {
                if (r != null)
                {

                    temp.Add((r.idId, r.iType, r.iDonneeType, r.sLibelle));
                }

            }

            foreach (BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrReference r in references)
            {
                if (r != null)
                {

                    temp.Add((r.idId, r.iType, r.iDonneeType, r.sLibelle));

                }

            }


            return temp;
        }

        /// <summary>
        /// Récupérer la référence selon l'id passé en paramètre
        /// </summary>
        /// <param name="referenceID">L'id de la référence</param>
        public BRIDATOReference RecupererReference(Int32 referenceID)
        {
            // Vérification de la référence si c'est une référence commune 
            BRIDATOReference reference = ReferencesCommunes.FirstOrDefault(r => r.idId == referenceID);

            if (reference != null)
            {
                return reference;
            }
            else
            {
                // Si ce n'est pas une référence commune c'est une référence perso donc on va la chercher dans la base dossier
                BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrReference referencePerso = tableRefDossier.SelectUnEnregistrement(referenceID);

                if (referencePerso != null)
                {
                    return new BRIDATOReference(referencePerso);
                }
            }

            // Null when the id exists at neither level.
            return null;
        }

        /// <summary>
        /// Récupérer les références selon les id passés en paramètre
        /// </summary>
        /// <param name="ids">Les id des références</param>
        public BRIDATOReference[] RecupererReferences(IEnumerable<Int32> ids)
        {
            // Union removes duplicates by reference equality only, so a shared and a per-file
            // reference with the same id both appear.
            return (from r in ReferencesCommunes where ids.Contains(r.idId) select r).Union(from r in tableRefDossier.RecupererParListeCles(ids) select new BRIDATOReference(r)).ToArray();
        }

        /// <summary>
        ///  Méthode retournant la liste des références contenant sur un des parametres
        /// </summary>
        private List<Reference> RecupererReferencesSelonBoolean(ContenantReference contenant, bool pourRegleUsage = false,
            bool doitContenirGenerique = true)
        {
            var retour = new List<Reference>();
            switch (contenant)
            {
                case ContenantReference.DansCondition:
                    foreach (var r in ReferencesCommunes)
                    {
                        // pourRegleUsage switches to the separate usage flags of each reference.
                        if (!pourRegleUsage && r.bDansCondition || pourRegleUsage && r.bDansConditionUsage)
                        {
                            // When doitContenirGenerique is false, generic references are left
                            // out. Only the condition list asks for this.
                            if (doitContenirGenerique || !doitContenirGenerique && !r.bGenerique)
                                retour.Add(new Reference(r.idId, r.sLibelle, r.iType, r.iDonneeType, "Commun", contenant, false, r.sListeDsn, r.sListe));
                        }
                    }
                    break;
                case ContenantReference.DansBase:
                    foreach (var r in ReferencesCommunes)
                    {
                        if (!pourRegleUsage && r.bDansBase || pourRegleUsage && r.bDansBaseUsage)
                        {
                            if (doitContenirGenerique ||
                                !doitContenirGenerique && !r.bGenerique)
                                retour.Add(new Reference(r.idId, r.sLibelle, r.iType, r.iDonneeType,
                                    "Commun", contenant, false, r.sListeDsn, r.sListe));
                        }
                    }
                    break;
                case ContenantReference.DansValeur:
                    foreach (var r in ReferencesCommunes)
                    {
                        if (!pourRegleUsage && r.bDansValeur || pourRegleUsage && r.bDansValeurUsage)
                        {
                            if (doitContenirGenerique ||
                                !doitContenirGenerique && !r.bGenerique)
                                retour.Add(new Reference(r.idId, r.sLibelle, r.iType, r.iDonneeType,
                                    "Commun", contenant, false, r.sListeDsn, r.sListe));
                        }
                    }
                    break;
                case ContenantReference.DansMontant:
                    foreach (var r in ReferencesCommunes)
                    {
                        if (!pourRegleUsage && r.bDansMontant || pourRegleUsage && r.bDansMontantUsage)
                        {
                            if (doitContenirGenerique ||
                                !doitContenirGenerique && !r.bGenerique)
                                retour.Add(new Reference(r.idId, r.sLibelle, r.iType, r.iDonneeType,
                                    "Commun", contenant, false, r.sListeDsn, r.sListe));
                        }
                    }
                    break;

            }

            return retour;

        }

        /// <summary>
        /// Méthode retournant la liste des références contenant dans condition
        /// </summary>
        public List<Reference> RecupererReferencesConditionCritere()
        {
            return RecupererReferencesSelonBoolean(ContenantReference.DansCondition, doitContenirGenerique: false);
        }

        /// <summary>
        /// Méthode retournant la liste des références contenant dans base
        /// </summary>
        public List<Reference> RecupererReferencesEltComposantBase()
        {
            return RecupererReferencesSelonBoolean(ContenantReference.DansBase);
        }

        /// <summary>
        /// Méthode retournant la liste des références contenant dans valeur
        /// </summary>
        public List<Reference> RecupererReferencesEltComposantValeur()
        {
            return RecupererReferencesSelonBoolean(ContenantReference.DansValeur);
        }

        /// <summary>
        /// Méthode retournant la liste des références contenant dans montant
        /// </summary>
        public List<Reference> RecupererReferencesEltComposantMontant()
        {
            return RecupererReferencesSelonBoolean(ContenantReference.DansMontant);
        }

        /// <summary>
        /// Méthode retournant la liste des références contenant dans condition pour la regle d'usage
        /// </summary>
        private List<Reference> RecupererReferencesConditionCritereRegleUsage(ContenantReference contenant)
        {
            // Type 3 references are excluded from every usage-rule list.
            return RecupererReferencesSelonBoolean(contenant, true).Where(r => r.Type != 3).ToList();
        }

        /// <summary>
        /// Méthode retournant la liste des références contenant dans base pour la regle d'usage
        /// </summary>
        public List<Reference> RecupererReferencesEltComposantBaseRegleUsage()
        {
            return RecupererReferencesConditionCritereRegleUsage(ContenantReference.DansBase);
        }

        /// <summary>
        /// Méthode retournant la liste des références contenant dans condition pour la regle d'usage
        /// </summary>
        public List<Reference> RecupererReferencesConditionRegleUsage()
        {
            return RecupererReferencesConditionCritereRegleUsage(ContenantReference.DansCondition);
        }

        /// <summary>
        /// Méthode retournant la liste des références contenant dans valeur pour la regle d'usage
        /// </summary>
        public List<Reference> RecupererReferencesEltComposantValeurRegleUsage()
        {
            return RecupererReferencesConditionCritereRegleUsage(ContenantReference.DansValeur);
        }

        /// <summary>
        /// Méthode retournant la liste des références contenant dans montant pour la regle d'usage
        /// </summary>
        public List<Reference> RecupererReferencesEltComposantMontantRegleUsage()
        {
            return RecupererReferencesConditionCritereRegleUsage(ContenantReference.DansMontant);
        }

        /// <summary>
        /// Méthode permetant de récupérer la référence via dsn contrôle
        /// </summary>
        public BRIDATOReference RecupererReferenceSelonSegmentDsn(string segmentDsn)
        {
            BRIDATOEnrDsn_controle dsnControle = metierCommon.RecupererSegment(segmentDsn);
            // Gives an empty reference rather than null when no shared reference matches the
            // segment's datatype.
            return ReferencesCommunes.FirstOrDefault(enr => enr.sListeDsn == dsnControle.sDatatype) ?? new BRIDATOReference();
        }


        /// <summary>
        /// Récupération de la référence statut catégoriel
        /// </summary>
        /// <returns></returns>
        public BRIDATOReference RecupererReferenceStatutCategoriel()
        {
            return RecupererReferenceSelonSegmentDsn(RubriqueDsnStatutCategoriel);
        }

        /// <summary>
        /// Récupération de l'historique des acomptes du salarié
        /// </summary>
        public List<BRIDATOValeur_reference> RecupererAcomptesDuContrat(int idCtt)
        {
            return RecupererAcomptesCttSurPeriodeEnCours(idCtt).Select(enr => new BRIDATOValeur_reference(enr)).ToList();
        }

        /// <summary>
        /// Méthode restournant la liste d'acompte d'un contrat sur les période suivante la période de paie en cours.
        /// </summary>
        private List<BRIDATOEnrValeur_reference> RecupererAcomptesCttSurPeriodeEnCours(int idCtt)
        {
            var lstValRef = tableValeur_reference.RecupererValeursReferenceDunContratSelonIdRef(idCtt, IdRefAcompte);
            var periodeEnCours = RecupererPeriodePaieChaine();
            // Without an advance on the current pay period the contract is treated as having no
            // advance in progress, even if later periods hold values.
            var acompteCttSurPeriode = lstValRef.Where(c => c.sPeriode == periodeEnCours).FirstOrDefault();
            if (acompteCttSurPeriode == null)
            {
                return new List<BRIDATOEnrValeur_reference>();
            }
            // Only periods from the current one on carrying the same value as the current one belong
            // to the same advance; the yyyyMM strings sort in date order, which the run check below relies on.
            var lstAcompteCttClasse = lstValRef.Where(a => a.sValeur == acompteCttSurPeriode.sValeur && string.CompareOrdinal(a.sPeriode, periodeEnCours) >= 0)
                .OrderBy(p => p.sPeriode).ToList();

            // Walks the advances sharing the current period's value in period order and keeps only
            // an unbroken monthly run starting at the current period. For example, with 202403,
            // 202404 and 202406 and a current period of 202403, only 202403 and 202404 are kept,
            // because the gap at 202405 stops the loop.
            var periodeEnCoursExact = DateTime.ParseExact(periodeEnCours, "yyyyMM", null);
            var lstAcomptesCttSurPeriodePaie = new List<BRIDATOEnrValeur_reference>();
            foreach (var acomptesCtt in lstAcompteCttClasse)
            {
                if (acomptesCtt.sPeriode != periodeEnCoursExact.ToString("yyyyMM")) break;
                lstAcomptesCttSurPeriodePaie.Add(acomptesCtt);
                periodeEnCoursExact = periodeEnCoursExact.AddMonths(1);
            }
            return lstAcomptesCttSurPeriodePaie;
        }

        /// <summary>
        /// Méthode permettant de récupérer les repos acquis d'un contrat
        /// </summary>
        [Obsolete]
        public BRIDATOEnrValeur_reference RecupererReposAcquisDuContrat(int idCtt, string periode)
        {
            const Int32 idRefReposAcquis = 192;
            // Uses its own table instance on the same connection; the rest of the class uses the
            // field instead.
            BRIDATOTableValeur_reference tableValeur_reference = new BRIDATOTableValeur_reference(this.cnx);
            List<BRIDATOEnrValeur_reference> lstValeursReferences = tableValeur_reference.RecupererValeursReferenceDunContrat(idCtt, periode).ToList();

            // Among the contract's values for that period, the first with reference 192.
            return lstValeursReferences.FirstOrDefault(v => v.idRef == idRefReposAcquis);
        }

        /// <summary>
        /// Méthode permettant de sauvegarder la valeur d'un contrat en cours d'acomptes
        /// </summary>
        public void SauvegarderAcompteSalarie(BRIDATOEnrValeur_reference valRef, BRIDATOEnrColonne_traitements_mensuels[] colonnes)
        {
            var tableColTraitementsMens = new BRIDATOTableColonne_traitements_mensuels(cnx);

            // Only the first six characters (yyyyMM) of the dates are used, so the day part is
            // ignored; shorter strings throw.
            var periodeDebut = DateTime.ParseExact(valRef.sDateDeb.Substring(0, 6), "yyyyMM", null);
            var periodeFin = DateTime.ParseExact(valRef.sDateFin.Substring(0, 6), "yyyyMM", null);

            DateTime periodeEnCours = RecupererPeriodePaie();

            // An advance may only start in the current pay period or later; earlier periods are
            // already processed and stay as they are.
            if (periodeDebut < periodeEnCours)
            {
                throw new Exception("La date de début est avant la période en cours");
            }

            // The advance columns are created only the first time, when no column yet points to
            // the advance reference; later saves reuse them and leave the colonnes argument
            // unused.
            if (!tableColTraitementsMens.RecupererParReference(IdRefAcompte).Any())
            {
                var lstEtab = colonnes.Select(c => c.idEtab);
                var colBdd = tableColTraitementsMens.RecupererParEtablissements(lstEtab);

                foreach (var col in colonnes)
                {
                    var etab = colBdd.Where(c => c.idEtab == col.idEtab);
                    // Each new column is numbered after the highest existing order of its
                    // establishment, starting at 1 when the establishment has none. With an
                    // existing maximum of 4, the column gets 5. Several columns of the same
                    // establishment all read the same stored maximum, so they can share one order.
                    var ordre = etab.Any() ? etab.Max(c => c.iOrdre) : 0;

                    col.iOrdre = ++ordre;
                }

                tableColTraitementsMens.SauvegardeEnregistrements(colonnes);
            }

            // Removes the months of the running advance that fall outside the new range: those
            // from the current period up to the day before the new start, and those after the new
            // end. Months before the current pay period are never touched by the first condition.
            var aSuppr = RecupererAcomptesCttSurPeriodeEnCours(valRef.idCtt).
                Where(v => DateTime.ParseExact(v.sPeriode, "yyyyMM", null) < periodeDebut &&
                           DateTime.ParseExact(v.sPeriode, "yyyyMM", null) >= periodeEnCours ||
                           DateTime.ParseExact(v.sPeriode, "yyyyMM", null) > periodeFin).ToArray();
            tableValeur_reference.DeleteEnregistrements(aSuppr);
            // One value row per month from start to end inclusive. For example, 202405 to 202407
            // writes three rows.
            while (periodeDebut <= periodeFin)
            {
                var valCttPer = this.tableValeur_reference.RecupererParContratsSurPeriode(new[] { valRef.idCtt }, periodeDebut.ToString("yyyyMM")).Where(v => v.idRef == valRef.idRef).ToArray();

                // An existing advance row of the contract for that month is overwritten with the
                // advance data; otherwise a new one is inserted beside the month's other values.
                if (valCttPer.Length != 0)
                {
                    valCttPer[0].idCtt = valRef.idCtt;
                    valCttPer[0].idEtab = valRef.idEtab;
                    valCttPer[0].idRef = valRef.idRef;
                    valCttPer[0].idSal = valRef.idSal;
                    valCttPer[0].sPcCode = valRef.sPcCode;
                    valCttPer[0].sPeriode = periodeDebut.ToString("yyyyMM");
                    valCttPer[0].sRefLibelle = valRef.sRefLibelle;
                    valCttPer[0].sValeur = valRef.sValeur;
                    tableValeur_reference.SauvegardeEnregistrement(valCttPer[0]);
                }
                else
                {
                    var valCtt = new BRIDATOEnrValeur_reference();
                    valCtt.idCtt = valRef.idCtt;
                    valCtt.idEtab = valRef.idEtab;
                    valCtt.idRef = valRef.idRef;
                    valCtt.idSal = valRef.idSal;
                    valCtt.sPcCode = valRef.sPcCode;
                    valCtt.sRefLibelle = valRef.sRefLibelle;
                    valCtt.sValeur = valRef.sValeur;
                    valCtt.sPeriode = periodeDebut.ToString("yyyyMM");
                    this.tableValeur_reference.SauvegarderValeurReference(valCtt);
                }
                periodeDebut = periodeDebut.AddMonths(1);

            }
        }

        /// <summary>
        /// Supprimer valeurs des références
        /// </summary>
        public void SupprimerValeurReferenceEpargne(int[] idsEtab, DateTime periode, int[] idsRef)
        {
            // récupération des contrats des établissements non clos
            int[] idsCtt = metierContrat.RecupererContratsEtablissements(idsEtab).Where(c => c.iEtat < 10).Select(c => c.idId).ToArray();

            // si aucun contrat on ne fait rien
            if (idsCtt.Length == 0)
            {
                return;
            }

            // Récupération des valeurs de références 
            string periodeStr = periode.DateTimeVersDateChaine();
            // An empty idsRef means every reference of the period is a candidate; only references
            // of type 9 are then deleted.
            var vrs = tableValeur_reference.RecupererParContrats(idsCtt).Where(v => v.sPeriode == periodeStr && (idsRef.Length == 0 || (idsRef.Length != 0 && idsRef.Contains(v.idRef))));
            int[] idsRefs = vrs.Select(vr => vr.idRef).ToArray();
            // Types are read from both the shared and the per-file references, because a value may
            // point to either.
            var idsTypes = RecupererTypeReferences(idsRefs).Where(r => r.iType == 9).Select(r => r.idId);
            BRIDATOEnrValeur_reference[] tabVrs = vrs.Where(vr => idsTypes.Contains(vr.idRef)).ToArray();
            tableValeur_reference.DeleteEnregistrements(tabVrs);
        }

        /// <summary>
        /// Supprimer les valeur reference d'un contrat dans un interval de periode
        /// </summary>
        public void SupprimerValeursReferenceAcompteSelonCtt(int idCtt, string dateDeb, string dateFin)
        {
            DateTime periodeDebut = DateTime.ParseExact(dateDeb.Substring(0, 6), "yyyyMM", null);
            DateTime periodeFin = DateTime.ParseExact(dateFin.Substring(0, 6), "yyyyMM", null);
            var aSuppr = this.tableValeur_reference.RecupererValeursReferenceDunContratSelonIdRef(idCtt, IdRefAcompte).
                Where(a => DateTime.ParseExact(a.sPeriode, "yyyyMM", null) >= periodeDebut &&
                DateTime.ParseExact(a.sPeriode, "yyyyMM", null) <= periodeFin).
                ToArray();
            this.tableValeur_reference.DeleteEnregistrements(aSuppr);
        }

        /// <summary>
        /// Supprimer les valeur reference d'un contrat pour une indemnité qui varie en fonction de l'ancienneté.
        /// </summary>
        public void SupprimerValeursReferenceIndemnite(int idRegle, int[] idsRefs)
        {
            var tableRegle = new BRIDATOTableRegle(cnx);
            var tableRegleCtt = new BRIDATOTableRegle_contrat(cnx);

            // Only rules of family 32 and type 60 are considered; First throws when idRegle is not
            // one of them.
            var lstRegles = tableRegle.RecupererTous().Where(r => r.iFamille == 32 && r.iType == 60).ToArray();
            var regle = lstRegles.First(c => c.idId == idRegle);
            // When the rule is linked to no contract, this gives 0 and no value matches.
            int idCttLieRegle = tableRegleCtt.RecupererParRegle(idRegle).Select(e => e.idCtt).FirstOrDefault();
            var valRef = tableValeur_reference.RecupererParReferences(idsRefs);
            const string format = "yyyyMM";
            var periodeEnCours = DateTime.ParseExact(RecupererPeriodePaieChaine(), format, null);
            var periodeDebRegleEnCours = DateTime.ParseExact(regle.dDateDeb.Substring(0, 6), format, null);
            // Deletes the contract's values whose period is no later than both the rule start and
            // the current pay period.
            var aSuppr = valRef.
                Where(c => c.idCtt == idCttLieRegle && periodeDebRegleEnCours >= DateTime.ParseExact(c.sPeriode, format, null) &&
                           DateTime.ParseExact(c.sPeriode, format, null) <= periodeEnCours).ToArray();
            if (aSuppr.Length != 0)
            {
                tableValeur_reference.DeleteEnregistrements(aSuppr);
            }
            // The monthly columns of these references are removed only when a single rule of this
            // kind remains, so they are not taken from other rules still using them.
            if (lstRegles.Length == 1)
            {
                tableColonneTraitementsMensuels.DeleteEnregistrementsParReferences(idsRefs);
            }
        }

        public List<int> RecupererContratsAvecHeuresDiverses(DateTime periode, int[] idsContrats)
        {
            string periodeStr = periode.DateTimeVersDateChaine();
            var valHeureCtts = new BRIDATOTableHeure_contrat(cnx).RecupererParPeriodeCttEtHrEtab(idsContrats, periodeStr);

            List<int> valCttHeures = valHeureCtts.Select(v => v.idCtt).Distinct().ToList();
            // When every requested contract already has hours of its own, the reference values are
            // not read. The comparison is order-insensitive but counts duplicates in idsContrats.
            if (Enumerable.SequenceEqual(idsContrats.OrderBy(e => e), valCttHeures.OrderBy(e => e)))
            {
                return valCttHeures.ToList();
            }

            var vrs = tableValeur_reference.RecupererParContratsSurPeriode(idsContrats, periodeStr);
            int[] idsRefs = vrs.Select(vr => vr.idRef).Distinct().ToArray();
            // Type 8 references mark the extra hours entered as values; their contracts are added
            // to those that have hours records.
            var idsTypes = RecupererTypeReferences(idsRefs).Where(r => r.iType == 8).Select(r => r.idId).ToList();
            int[] valIdsCtt = vrs.Where(vr => idsTypes.Contains(vr.idRef)).Select(v => v.idCtt).ToArray();
            return (valCttHeures.Union(valIdsCtt)).Distinct().ToList();
        }

        /// <summary>
        /// Méthode récupérant les contrat avec heures paramétrees
        /// </summary>
        public List<int> RecupererContratsAvecHeuresParametrees(DateTime periode, int[] idsContrats)
        {
            string periodeStr = periode.DateTimeVersDateChaine();

            var vrs = tableValeur_reference.RecupererParContratsSurPeriode(idsContrats, periodeStr);
            int[] idsRefs = vrs.Select(vr => vr.idRef).Distinct().ToArray();
            // Type 3 references are the preset hours.
            var idsTypes = RecupererTypeReferences(idsRefs).Where(r => r.iType == 3).Select(r => r.idId).ToList();
            return vrs.Where(vr => idsTypes.Contains(vr.idRef)).Select(v => v.idCtt).Distinct().ToList();
        }

        /// <summary>
        /// Recuperer valeurs référence epargne
        /// </summary>
        public BRIDATOEnrValeur_reference[] RecupererValeurReferenceEpargnes(DateTime periode, int[] idsContrats)
        {
            string periodeStr = periode.DateTimeVersDateChaine();

            // contrats ayant des valeurs de référence epargne sur la période
            var vrs = tableValeur_reference.RecupererParContratsSurPeriode(idsContrats, periodeStr).ToList();
            int[] idsRefs = vrs.Select(vr => vr.idRef).ToArray();
            // Type 9 references are the savings values.
            var idsTypes = RecupererTypeReferences(idsRefs).Where(r => r.iType == 9).Select(r => r.idId).ToList();
            return vrs.Where(vr => idsTypes.Contains(vr.idRef)).ToArray();
        }

        /// <summary>
        /// Méthode récupérant les valeurs des variables saisies selon le contrat
        /// </summary>
        public BRIDATOEnrValeur_reference[] RecupererValeursVariablesSaisiesSelonContrat(BRIDATOEnrContrat contrat, string periode)
        {
            // The filter fetches values at three levels: establishment, employee and contract.
            List<BRIDATOEnrValeur_reference> lstValRefsToGet = new List<BRIDATOEnrValeur_reference>
            {
                new BRIDATOEnrValeur_reference{idEtab=contrat.oEtablissement.idId, idCtt=-1},
                new BRIDATOEnrValeur_reference{idSal=contrat.oSalarie.idId},
                new BRIDATOEnrValeur_reference{idCtt =contrat.idId}
            };

            // The establishment filter takes idCtt 0 instead of the -1 set above, so the value
            // passed for it is 0.
            lstValRefsToGet[0].idCtt = 0;
            BRIDATOEnrValeur_reference[] valRefs = this.tableValeur_reference.RecupererParFiltre(lstValRefsToGet.ToArray());
            var valRefSaisieCtrCurrentPeriode = valRefs.Where(v => v.sPeriode == periode);
            // Values flagged for upkeep from earlier periods carry over when nothing was entered
            // for that reference in the requested period. The string comparison works because
            // periods are yyyyMM.
            var maintenues = valRefs.Where(v => v.bMaintien && (string.Compare(v.sPeriode, periode) < 0));

            var result = valRefSaisieCtrCurrentPeriode.ToList();

            var idsRefSaisie = valRefSaisieCtrCurrentPeriode.Select(vs => vs.idRef).ToList();

            // Récupérer les dernières valeurs valides
            var vrMaintenues = maintenues.Where(v => !idsRefSaisie.Contains(v.idRef)).
                OrderByDescending(v => v.sPeriode);

            if (vrMaintenues.Any())
            {
                foreach (var vrMaintenue in vrMaintenues)
                {
                    if (!result.Any(v => v.idRef == vrMaintenue.idRef))
                    {
                        var vr = vrMaintenues.FirstOrDefault(v => v.idRef == vrMaintenue.idRef);
                        if (vr != null)
                        {
                            // The kept value is moved onto the requested period in memory; it is
                            // not saved here.
                            vr.sPeriode = periode;
                            result.Add(vr);
                        }
                    }
                }
            }
            return result.ToArray();
        }

        /// <summary>
        /// Enum du contenant des références
        /// </summary>
        public enum ContenantReference
        {
            /// <summary>
            /// Contenant aucune référence
            /// </summary>
            DansAucune,
            /// <summary>
            /// Contenant référence dans condition
            /// </summary>
            DansCondition,
            /// <summary>
            /// Contenant références dans base
            /// </summary>
            DansBase,
            /// <summary>
            /// Contenant références dans valeur
            /// </summary>
            DansValeur,
            /// <summary>
            /// Contenant références dans montant
            /// </summary>
            DansMontant
        }

        /// <summary>
        /// Struct des références
        /// </summary>
        public struct Reference
        {
            public Int32 Id;
            public Int32 Type;
            public Int32 DonneeType;
            public string Libelle;
            public string Niveau;
            public string ListeDsn;
            public string Liste;
            public ContenantReference Origine;
            public bool NMoinsUn;
            /// <summary>
            /// Constructeur de la struct de référence
            /// </summary>
            public Reference(Int32 i, string l, Int32 t, Int32 dt, string n, ContenantReference o, bool nmu = false, string ld = "", string L = "")
            {
                Id = i;
                Libelle = l;
                Niveau = n;
                Type = t;
                DonneeType = dt;
                ListeDsn = ld;
                Origine = o;
                Liste = L;
                NMoinsUn = nmu;
            }
        }
    }
}
