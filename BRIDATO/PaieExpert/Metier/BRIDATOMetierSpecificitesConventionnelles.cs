/*
 * Reads and edits an establishment's per-rule settings for four convention flags: maintien, soumis
 * cot, provision CP and calcul HS. Reading follows the establishment to its convention codes, then
 * to the common rules linked to those codes, and keeps the rules that leave at least one flag to
 * the user. It then lays the establishment's stored settings over the common defaults. Saving
 * fills one settings record keyed by establishment and rule; deleting looks that record up and
 * removes it.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Bridato.UtilsDivers;
using BRIDATO.PaieExpert.Gestion.Commun;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Metier
{
    public class BRIDATOMetierSpecificitesConventionnelles : BRIDATOMetierPaieExpert
    {
        private readonly BRIDATO.PaieExpert.Gestion.Commun.BRIDATOTableRegle tableRegleCommun;
        private readonly BRIDATOTableConv_col_regle tableConvColRegle;
        private readonly BRIDATOTableParametre_conventionnel tableParamConv;
        private readonly BRIDATOTableConv_col tableConvCol;
        private readonly BRIDATOTableParametrage_regle_conv tableParametrageRegleConv;
        /// <summary>
        /// Codes stored in each common rule flag: 0 and 1 are fixed answers, while 2 and 3 leave
        /// the choice to the user. Values 1 and 3 read as true when no stored setting exists.
        /// </summary>
        [TailleEnChaine(1)]
        public enum ValeursRegleConv
        {
            [Description("Non")]
            Non = 0,

            [Description("Oui")]
            Oui = 1,

            [Description("À définir par l’utilisateur (Non par défaut)")]
            NonDefaut = 2,

            [Description("À définir par l’utilisateur (Oui par défaut)")]
            OuiDefaut = 3,
        }

        private readonly BRIDATOMetierConventionCollective metierConventionCollective;

        /// <summary>
        /// The common rule, convention-rule link, convention parameter and convention tables use
        /// cnxCommun. The establishment settings table uses cnx, and the collective-convention
        /// service uses cnxDia.
        /// </summary>
        public BRIDATOMetierSpecificitesConventionnelles(BRIDATO.DiaClient.Metier.BRIDATOBddDiaClientCnx _cnx) : base(_cnx)
        {
            tableRegleCommun = new BRIDATO.PaieExpert.Gestion.Commun.BRIDATOTableRegle(cnxCommun);
            
            tableConvColRegle = new BRIDATOTableConv_col_regle(cnxCommun);

            tableParamConv = new BRIDATOTableParametre_conventionnel(cnxCommun);
            
            tableConvCol = new BRIDATOTableConv_col(cnxCommun);
            
            tableParametrageRegleConv = new BRIDATOTableParametrage_regle_conv(cnx);

            metierConventionCollective = new BRIDATOMetierConventionCollective(cnxDia);
        }

        /// <summary>
        /// Récupère les spec conv à afficher dans le tableau de l'onglet Spécifités Conventionnelles de la page de paramétrage des règles.
        /// </summary>
        /// <param name="idEtab">L'établissement pour lequelles les spec sont à afficher.</param>
        /// <returns>Un objet contenant les specs mais aussi les règles du dossier si elles existent.</returns>
        public BRIDATOListesSpecificitesConv RecupererSpecificitesConventionnelles(int idEtab)
        {
            // Null or empty codes are dropped, e.g. codes "A", "" and null leave only "A".
            var ConvSelect = metierConventionCollective.RecupererConventionCollectiveDunEtablissement(idEtab).Select(c => c.sPcCode).Where(code => !String.IsNullOrEmpty(code)).ToArray();

            // With no usable code, the result is returned with both lists null, not empty.
            if (ConvSelect.Length == 0)
                return new BRIDATOListesSpecificitesConv();
            
            var convColRegle = metierConventionCollective.RecupererConvColReglesSelonParamConv(ConvSelect);

            // A rule is kept only if at least one flag is 2 or 3. A rule whose four flags are all
            // 0 or 1 is left out of the table.
            var reglesCommuns = tableRegleCommun.RecupererParListeCles(convColRegle.Select(c => c.idReg).ToArray())
                                                .Where(regle => regle.iMaintien == 2
                                                             || regle.iMaintien == 3
                                                             || regle.iSoumisCot == 2
                                                             || regle.iSoumisCot == 3
                                                             || regle.iProvCp == 2
                                                             || regle.iProvCp == 3
                                                             || regle.iDansCalculHs == 2
                                                             || regle.iDansCalculHs == 3)
                                                .ToList();

            // Stored settings are kept only for rules still in reglesCommuns. This list is both
            // returned and used below to override the defaults.
            var reglesParamConvDossier = tableParametrageRegleConv.RecupererParEtablissement(idEtab)
                                                                   .Where(regleConv => reglesCommuns.Any(regleCommun => regleCommun.idId == regleConv.idReg))
                                                                   .Select(regle => new BRIDATOParametrageRegleConv(regle)).ToList();

            var paramsConvCommuns = tableParamConv.RecupererParListeCles(ConvSelect);

            var listeLignesSpecConv = reglesCommuns.Select(regle =>
            {
                // When a rule is linked to several conventions, only the first link supplies the
                // label.
                var convColRegleEnCours = convColRegle.FirstOrDefault(c => c.idReg == regle.idId);

                var paramConvEnCours = convColRegleEnCours != null ? paramsConvCommuns.FirstOrDefault(p => p.sCode == convColRegleEnCours.sPcCode) : null;

                // This is null when the establishment has no stored setting for this rule.
                var regleParamConvDossier = reglesParamConvDossier.FirstOrDefault(regDossier => regDossier.idReg == regle.idId);
                
                // A flag is editable only when a stored setting exists and the common value is 2
                // or 3. With no stored setting, every flag of the row is read-only, even a
                // user-defined one.
                var estMaintienCpSaisissable = regleParamConvDossier != null && (regle.iMaintien == (int) ValeursRegleConv.OuiDefaut || regle.iMaintien == (int) ValeursRegleConv.NonDefaut);
                var estSoumisCotSaisissable = regleParamConvDossier != null && (regle.iSoumisCot == (int)ValeursRegleConv.OuiDefaut || regle.iSoumisCot == (int)ValeursRegleConv.NonDefaut);
                var estCalculHsSaisissable = regleParamConvDossier != null && (regle.iDansCalculHs == (int)ValeursRegleConv.OuiDefaut || regle.iDansCalculHs == (int)ValeursRegleConv.NonDefaut);
                var estProvisionCpSaisissable = regleParamConvDossier != null && (regle.iProvCp == (int)ValeursRegleConv.OuiDefaut || regle.iProvCp == (int)ValeursRegleConv.NonDefaut);

                // The stored value wins when there is one; otherwise 1 and 3 give true, and 0 and
                // 2 give false. E.g. iMaintien 3 with no stored setting gives maintienCp true,
                // with estMaintienCpSaisissable false.
                var maintienCp = regleParamConvDossier?.bMaintien ?? (regle.iMaintien == (int)ValeursRegleConv.OuiDefaut || regle.iMaintien == (int)ValeursRegleConv.Oui);
                var soumisCot = regleParamConvDossier?.bSoumisCot ?? (regle.iSoumisCot == (int)ValeursRegleConv.OuiDefaut || regle.iSoumisCot == (int)ValeursRegleConv.Oui);
                var calculHs = regleParamConvDossier?.bDansCalculHs ?? (regle.iDansCalculHs == (int)ValeursRegleConv.OuiDefaut || regle.iDansCalculHs == (int)ValeursRegleConv.Oui);
                var provisionCp =regleParamConvDossier?.bProvCp ??  (regle.iProvCp == (int)ValeursRegleConv.OuiDefaut || regle.iProvCp == (int)ValeursRegleConv.Oui);
                
                // The label reads "sCcCode - sLib" when a convention parameter was found, and is
                // empty otherwise.
                return new BRIDATOSpecificiteConventionnelle
                {
                    IdReg           = regle?.idId ?? 0,
                    LibelleParamConv = paramConvEnCours != null ? $"{ paramConvEnCours.sCcCode } - { paramConvEnCours.sLib }" : "",
                    LibRegle        = regle != null ? regle.sLibelle : "",
                    MaintienCp      = maintienCp,
                    SoumisCot       = soumisCot,
                    CalculHs        = calculHs,
                    ProvisionCp     = provisionCp,

                    estMaintienCpSaisissable = estMaintienCpSaisissable,
                    estProvisionCpSaisissable = estProvisionCpSaisissable,
                    estSoumisCotSaisissable = estSoumisCotSaisissable,
                    estCalculHsSaisissable = estCalculHsSaisissable
                };
                            }).ToList();

            return new BRIDATOListesSpecificitesConv { ListeLignesSpecsConvs = listeLignesSpecConv, ListeReglesParamConvDossier = reglesParamConvDossier }; ;
        }

        /// <summary>
        /// Enregistre les modifications d'une ligne de specificités conventionnelles.
        /// </summary>
        /// <param name="specConv">La ligne de specificité conv contenant les nouvelles valeurs.</param>
        /// <param name="idEtab">L'id de l'établissement courant.</param>
        public void SauvegarderSpecificiteConventionnelle(BRIDATOSpecificiteConventionnelle specConv, int idEtab)
        {
            // All settings of the establishment are read and filtered on the rule id. If none
            // matches, a new record is created, so SauvegardeEnregistrement always receives a
            // record.
            var regleDossier = tableParametrageRegleConv.RecupererParEtablissement(idEtab).Where(regle => regle.idReg == specConv.IdReg).FirstOrDefault();
            if (regleDossier == null)
            {
                regleDossier = new BRIDATOEnrParametrage_regle_conv();
            }
            // The four flags are copied from the row whatever its est…Saisissable values.
            regleDossier.idEtab = idEtab;
            regleDossier.idReg = specConv.IdReg;
            regleDossier.bMaintien = specConv.MaintienCp;
            regleDossier.bDansCalculHs = specConv.CalculHs;
            regleDossier.bProvCp = specConv.ProvisionCp;
            regleDossier.bSoumisCot = specConv.SoumisCot;

            tableParametrageRegleConv.SauvegardeEnregistrement(regleDossier);
        }

        /// <summary>
        /// Supprime le paramétrage d'une règle spécifités conventionnelles.
        /// </summary>
        /// <param name="idRegle">L'id de la règle dont le paramétrage est à supprimer.</param>
        /// <param name="idEtab">L'id de l'établissement courant.</param>
        public void SupprimerSpecificiteConventionnelleDossier(int idRegle, int idEtab)
        {
            // FirstOrDefault yields null when the establishment has no setting for this rule, and
            // that result is still passed to DeleteEnregistrement.
            var regleDossier = tableParametrageRegleConv.RecupererParEtablissement(idEtab).Where(regle => regle.idReg == idRegle).FirstOrDefault();
            tableParametrageRegleConv.DeleteEnregistrement(regleDossier);
        }
    }
}
