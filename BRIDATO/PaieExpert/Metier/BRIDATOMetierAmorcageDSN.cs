/*
 * Manages the DSN supervisor rows of the dossier: the bootstrap (Amorcage) rows per contract for
 * the current payroll period, and the state of DSN rows per establishment and period. Some reads
 * build a filter record and query through RecupererParFiltre. Others fill the table object's
 * enregistrements list with SQLSelectEnregistrements and read it back right after. State changes
 * go through one SQL update whose condition is built from mapped column names. Saving a bootstrap
 * also flags the dossier's progress record for DSN calculation, and the selectable lists come from
 * the shared segment lookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.SQL;
using BRIDATO.Util;
using Bridato.UtilsDivers;
using BridatoDsn.Entites.Autres.Dsn;
using BRIDATO.PaieExpert.Gestion.Superviseur;

namespace BRIDATO.PaieExpert.Metier
{
    public class BRIDATOMetierAmorcageDSN : BRIDATOMetierPaieExpert
    {
        private readonly BRIDATOTableDonnees_superviseur_dsn tableDonneesDsn;
        /// <summary>
        /// Rubric identifiers passed to RecupererValeursduSegment to get the selectable values for
        /// these two DSN fields.
        /// </summary>
        private const string RubriqueDsnPointDepot = "S10.G00.00.007";
        private const string RubriqueDsnEvtDeclencheur = "S20.G00.05.011";

        public BRIDATOMetierAmorcageDSN(BRIDATOBddDiaClientCnx _cnx) : base(_cnx)
        {
            tableDonneesDsn = new BRIDATOTableDonnees_superviseur_dsn(cnx);
        }


        //------------------------------------------------------------------------------------------------------
        //
        //                                          methodes
        //
        //------------------------------------------------------------------------------------------------------


        private string PeriodeEnCours()
        {
            // The period string uses the yyyyMM form named by the format, and the same string is
            // used as sPeriode when rows are filtered and saved below.
            return BRIDATODate.DateTimeVersDateChaine(RecupererPeriodePaie(), BRIDATODate.Format.chaineyyyyMM);
        }

        public int[] RecupererIdContratsAvecAmorcageDsn(int idEtab)
        {
            var filtre = new BRIDATOEnrDonnees_superviseur_dsn()
            {
                idEtab = idEtab,
                sPeriode = PeriodeEnCours(),
                sNature = NatureDsn.Amorcage.EnChaine(),
                sType = TypeDsn.Mensuelle.EnChaine()
            };
            // Rows match on establishment, current period, Amorcage nature and monthly type. One
            // contract id is returned per matching row, with no deduplication.
            return tableDonneesDsn.RecupererParFiltre(new BRIDATOEnrDonnees_superviseur_dsn[] { filtre }).Select(d => d.idCtt).ToArray();
        }

        /// <exception cref="ArgumentException"></exception>
        public (string periode, int etat) RecupererEtatDSNSelonEtab(int idEtab, string periode)
        {
            var recherche = new BRIDATOEnrDonnees_superviseur_dsn()
            {
                idEtab = idEtab,
                sPeriode = periode
            };
            // The query fills tableDonneesDsn.enregistrements, the table object's shared state,
            // which the next line reads. Another query on the same table between the two calls
            // would replace that list.
            tableDonneesDsn.SQLSelectEnregistrements(new BRIDATOEnrDonnees_superviseur_dsn[] { recherche }, "", "");
            // Only the first matching row is used, and the exception names both parameters when
            // nothing matches.
            var donneesDsn = tableDonneesDsn.enregistrements.FirstOrDefault() ?? throw new ArgumentException($@"Aucune DSN trouvée pour l'établissement : {idEtab} sur la période : {periode}", nameof(idEtab) + ", " + nameof(periode));
            return (donneesDsn.sPeriode, donneesDsn.iEtat);
        }

        /// <exception cref="ArgumentException"></exception>
        public (int idEtab, string periode, int etat)[] RecupererEtatDSNSelonPeriode(string periode)
        {
            BRIDATOEnrDonnees_superviseur_dsn recherche = new BRIDATOEnrDonnees_superviseur_dsn
            {
                sPeriode = periode
            };
            tableDonneesDsn.SQLSelectEnregistrements(new BRIDATOEnrDonnees_superviseur_dsn[] { recherche }, "", "");
            var enregistrements = tableDonneesDsn.enregistrements;
            // A null result and an empty result both raise the exception, so callers never receive
            // an empty array.
            if (enregistrements?.Any() != true) throw new ArgumentException("Aucune DSN trouvée sur la période : " + periode, nameof(periode));

            return enregistrements.Select(e => (e.idEtab, e.sPeriode, e.iEtat)).ToArray();
        }
            
        public void ModifierEtatDSNSelonEtab(int idEtab, string periode, int etat)
        {
            var rechercheEtat = $"{BridatoEntityExtension.NomChamp(typeof(BRIDATOEnrDonnees_superviseur_dsn), ObjectHelper.GetPropertyName(() => new BRIDATOEnrDonnees_superviseur_dsn().iEtat))}";
            var periodeSql = "'" + (periode ?? string.Empty).Replace("'", "''") + "'";
            // Column names come from NomChamp applied to the entity's property names. The period
            // is wrapped in single quotes with inner quotes doubled, and a null period becomes ''.
            // For idEtab 12 and etat 2 the condition reads (etab column = 12) AND (period column =
            // quoted period) AND (state column != 2), so rows already in that state are not
            // updated.
            var condition = $"({BridatoEntityExtension.NomChamp(typeof(BRIDATOEnrDonnees_superviseur_dsn), ObjectHelper.GetPropertyName(() => new BRIDATOEnrDonnees_superviseur_dsn().idEtab))} = {idEtab}) AND ({BridatoEntityExtension.NomChamp(typeof(BRIDATOEnrDonnees_superviseur_dsn), ObjectHelper.GetPropertyName(() => new BRIDATOEnrDonnees_superviseur_dsn().sPeriode))} = {periodeSql}) AND ({rechercheEtat} != {etat})";
            tableDonneesDsn.UpdateEnregistrements(rechercheEtat, etat.ToString(), condition);
        }

        /// <summary>
        /// Retourne une liste de l'ensemble des valeurs sélectionnables pour la rubrique du point de dépôt.
        /// </summary>
        public Dictionary<string, string> RecupererListePointDepot()
        {
            return metierCommon.RecupererValeursduSegment(RubriqueDsnPointDepot);
        }

        /// <summary>
        /// Retourne une liste de l'ensemble des valeurs sélectionnables pour la rubrique de l'événement déclencheur.
        /// </summary>
        public Dictionary<string, string> RecupererListeEvtDeclencheur()
        {
            return metierCommon.RecupererValeursduSegment(RubriqueDsnEvtDeclencheur);
        }

        public void SauvegarderAmorcageDsn (int idEtab, int[] idCtts, string sCodeEvt, string sSiretConnu, string sDepotAdv)
        {
            var sPeriode = PeriodeEnCours();

            // The dossier progress for the current address and period is flagged for DSN
            // calculation and saved before any row, even when idCtts is empty.
            var enrAvancementDossier = MetierSuperviseurPaie.RecupererAvancementDossier(cnxDia.adresseEnCours.idId, sPeriode);
            enrAvancementDossier.bDsnACalculer = true;
            MetierSuperviseurPaie.SauvegarderAvancementDossier(enrAvancementDossier);

            var enrsDonneesDsnASauver = new List<BRIDATOEnrDonnees_superviseur_dsn>();
            // One row is built per contract id. All rows share the establishment, period, trigger
            // event, last known SIRET and deposit, with state Creee and the BlocAmorcage field.
            foreach(var idCtt in idCtts)
            {
                enrsDonneesDsnASauver.Add( new BRIDATOEnrDonnees_superviseur_dsn
                {
                    idEtab = idEtab,
                    sPeriode = sPeriode,
                    sNature = NatureDsn.Amorcage.EnChaine(),
                    sType = TypeDsn.Mensuelle.EnChaine(),
                    iEtat = (int) EtatXMLDSN.Creee,
                    idCtt = idCtt,
                    sChamp = ChampDsn.BlocAmorcage.EnChaine(),
                    sEvtDeclencheur = sCodeEvt,
                    sDernierSiretConnu = sSiretConnu,
                    sDepot = sDepotAdv

                });
            }
            
            tableDonneesDsn.SauvegardeEnregistrements(enrsDonneesDsnASauver.ToArray());
        }
    }
}
