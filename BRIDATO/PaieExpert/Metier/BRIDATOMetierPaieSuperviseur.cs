/*
 * Reads and updates per-dossier progress records and cabinet parameters held in the supervisor
 * database. The constructor gets the supervisor connection from ControlerStructureBdd in the base
 * class, and both tables are built lazily on that connection the first time they are used.
 * Progress records are keyed by an address id and a period string. Filtered lookups return arrays
 * that later methods sort, change or write back. The reset methods clear the three processing
 * flags on a batch of records and save the batch in one call.
 */
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Commun;
using BRIDATO.PaieExpert.Gestion.Superviseur;
using BRIDATO.SQL;
using System;
using System.Linq;

namespace BRIDATO.PaieExpert.Metier
{
    public class BRIDATOMetierPaieSuperviseur : BRIDATOMetierBddPaie
    {
        readonly BRIDATOBddCnx cnxSuperviseur;
        /// <summary>
        /// Each table is created on first access to its property, so a caller that never touches
        /// cabinet parameters never builds that table.
        /// </summary>
        private readonly Lazy<BRIDATOTableAvancement_dossier> tableAvancement;
        private readonly Lazy<BRIDATOTableParam_cabinet> tableParamCabinet;

        private protected BRIDATOTableAvancement_dossier TableAvancement { get { return tableAvancement.Value; } }
        private protected BRIDATOTableParam_cabinet TableParamCabinet { get { return tableParamCabinet.Value; } }

        public BRIDATOMetierPaieSuperviseur(BRIDATOBddDiaClientCnx cDia) : base(cDia)
        {
            // Must run before either table is read, because the lazy factories read cnxSuperviseur
            // when they run; the field is readonly and is set here through the out argument.
            ControlerStructureBdd(out cnxSuperviseur, BRIDATOTableVersion_base.TypeBDD.SUPERVISEUR);
            tableAvancement = new Lazy<BRIDATOTableAvancement_dossier>(() => { return new BRIDATOTableAvancement_dossier(cnxSuperviseur); });
            tableParamCabinet = new Lazy<BRIDATOTableParam_cabinet>(() => { return new BRIDATOTableParam_cabinet(cnxSuperviseur); });
        }

        internal BRIDATOEnrAvancement_dossier RecupererAvancementDossier(long adrId, string AAAAMM) { return TableAvancement.RecupererParCleUnique(adrId, AAAAMM); }
        /// <summary>
        /// Returns the stored record if there is one, otherwise a new record that has not been
        /// saved; the caller persists it through SauvegarderAvancementDossier. periodeEnCours
        /// applies only to a new record, and an existing one keeps its own bEnCours.
        /// </summary>
        internal BRIDATOEnrAvancement_dossier RecupererOuCreerAvancement(long adrId, string AAAAMM, bool periodeEnCours = false)
        {
            BRIDATOEnrAvancement_dossier eavatr = RecupererAvancementDossier(adrId, AAAAMM);
            if (eavatr == null)
            {
                eavatr = new BRIDATOEnrAvancement_dossier()
                {
                    idAdr = adrId,
                    sPeriode = AAAAMM,
                    bEnCours = periodeEnCours
                };
            }
            return eavatr;
        }
        public BRIDATOEnrAvancement_dossier[] RecupererAvancementDossierBulletinATraiter()
        {
            BRIDATOEnrAvancement_dossier eavatrFiltre = new BRIDATOEnrAvancement_dossier()
            {
                bBulletinACalculer = true
            };
            return TableAvancement.RecupererParFiltre(eavatrFiltre);
        }
        public BRIDATOEnrAvancement_dossier[] RecupererAvancementDossierDSNATraiter()
        {
            BRIDATOEnrAvancement_dossier filtreEAvAtr1 = new BRIDATOEnrAvancement_dossier()
            {
                bDsnACalculer = true
            };
            BRIDATOEnrAvancement_dossier filtreEAvAtr2 = new BRIDATOEnrAvancement_dossier()
            {
                bDsnAGenerer = true
            };
            return TableAvancement.RecupererParFiltre(filtreEAvAtr1, filtreEAvAtr2);
        }
        public BRIDATOEnrAvancement_dossier RecupererAvancementDossierPeriodeEnCours(long adrId)
        {
            // Periods are compared as strings, so the AAAAMM format keeps them in date order:
            // "202403" sorts above "202312". First throws InvalidOperationException when no record
            // for adrId has bEnCours set.
            return RecupererAvancementDossierParAdrId(adrId).Where((ad) => ad.bEnCours).OrderByDescending((ad) => ad.sPeriode).First();
        }
        public bool RecupererDossierBloquePourRestauration(string sCodeDossier)
        {
            // The code is upper-cased, so "ab12" and "AB12" read the same parameter key.
            string cle = "BLOQUE_ACCES_RESTAU_" + sCodeDossier.ToUpper();
            BRIDATOEnrParam_cabinet enrParamRestaurationCabinet = TableParamCabinet.RecupererParListeCles(new[] { cle }).FirstOrDefault();
            // Only the exact value "1" means blocked; a missing parameter yields null, which
            // compares as false.
            return enrParamRestaurationCabinet?.sValeur == "1";
        }
        internal BRIDATOEnrAvancement_dossier SauvegarderAvancementDossier(BRIDATOEnrAvancement_dossier ad) { return TableAvancement.SauvegardeEnregistrement(ad); }

        /// <summary>
        /// Returns one id per dossier, however many period records that dossier has.
        /// </summary>
        public long[] RecupererListeDossiersRalleVo() { return TableAvancement.RecupererTous().Select((ad) => ad.idAdr).Distinct().ToArray(); }
        public bool EffacerAvancementDossier(long adrId)
        {
            BRIDATOEnrAvancement_dossier atrdossierFiltre = new BRIDATOEnrAvancement_dossier()
            {
                idAdr = adrId
            };
            BRIDATOEnrAvancement_dossier[] eav_atrd = TableAvancement.RecupererParFiltre(atrdossierFiltre);
            // Returns false without calling delete when the lookup gives null or no records.
            return (eav_atrd != null && eav_atrd.Length > 0 ? TableAvancement.DeleteEnregistrements(eav_atrd) : false);
        }

        public void AffecterFicheParamDispo(long adrId, bool ficheParamDispo)
        {
            BRIDATOEnrAvancement_dossier[] arrAvancDossierATR = RecupererAvancementDossierParAdrId(adrId);
            if (arrAvancDossierATR == null) { return; }
            // Only the record with the highest period is updated; older periods keep their value.
            BRIDATOEnrAvancement_dossier avancDossierATR = arrAvancDossierATR.OrderByDescending((ad) => ad.sPeriode).First();
            avancDossierATR.bFicheParamADispo = ficheParamDispo;
            TableAvancement.SauvegardeEnregistrement(avancDossierATR);
        }

        private BRIDATOEnrAvancement_dossier[] RecupererAvancementDossierParAdrId(long adrId)
        {
            BRIDATOEnrAvancement_dossier atrdossierFiltre = new BRIDATOEnrAvancement_dossier()
            {
                idAdr = adrId
            };
            return TableAvancement.RecupererParFiltre(atrdossierFiltre);
        }

        public void ResetAvancementDossierATraiter(long adrId)
        {
            BRIDATOEnrAvancement_dossier[] arrAvancDossierATR = RecupererAvancementDossierParAdrId(adrId);
            // All periods of the dossier are reset, not only the current one.
            ResetAvancementDossierATraiter(arrAvancDossierATR);
        }

        /// <summary>
        /// Because of params, this takes a single record or an array. Flags are cleared in memory
        /// first, and then the whole batch is saved in one call.
        /// </summary>
        public void ResetAvancementDossierATraiter(params BRIDATOEnrAvancement_dossier[] listeAvancDossier)
        {
            foreach (BRIDATOEnrAvancement_dossier avancDossierATR in listeAvancDossier)
            {
                avancDossierATR.bBulletinACalculer = false;
                avancDossierATR.bDsnACalculer = false;
                avancDossierATR.bDsnAGenerer = false;
            }
            TableAvancement.SauvegardeEnregistrements(listeAvancDossier);
        }
    }
}
