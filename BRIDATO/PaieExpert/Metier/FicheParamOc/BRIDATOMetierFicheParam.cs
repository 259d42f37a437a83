/*
 * Imports an OC parameter sheet (XML) into the payroll SQL tables. The public path, stream and GED
 * entry points all deserialize the sheet and end in the private ImporterFiche(FICHE, ...). For
 * each target establishment, group and contract parameter, that method saves the organisme and the
 * adhesion, reusing or renaming existing records when the sheet gives old codes. It then links the
 * adhesion to the establishment, adds a payment-info row if none exists and writes the adhesion
 * lines. Two hash sets, local to one import, hold the organismes and adhesions already saved so
 * that later iterations take them from memory instead of querying again. The GED methods find XML
 * sheets whose import criterion is still "0", import each one, mark it "1" and delete the local
 * copy.
 */
using BRIDATO.DiaClient.Gestion;
using BRIDATO.DiaClient.Metier;
using BRIDATO.DiaClient.Metier.RalleVo.GED;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Gestion.Tous;
using BRIDATO.Util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BRIDATOEnrOrganisme = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrOrganisme;

namespace BRIDATO.PaieExpert.Metier.FicheParamOc
{
    /// <summary>
    /// BRIDATOMetierFicheParam : classe gérant l'import des fiches de paramétrage OCPS en SQL
    /// </summary>
    public class BRIDATOMetierFicheParam : BRIDATOMetierPaieExpert
    {
        /// <summary>
        /// GED criterion codes and values: IMPORTE marks whether a sheet has been imported ("0" not
        /// yet, "1" done), PRODUCTEUR holds the sending organisme's code and ID holds the sheet
        /// identifier used to find its PDF.
        /// </summary>
        private const string CRITERE_IMPORTE = "IMPORTE";
        private const string CRITERE_ORGANISME = "PRODUCTEUR";
        private const string CRITERE_ID = "ID";
        private const string VALEUR_CRITERE_NON_IMPORTE = "0";
        private const string VALEUR_CRITERE_IMPORTE = "1";
        public BRIDATOMetierFicheParam(BRIDATOBddDiaClientCnx cDia) : base(cDia) { }

        #region Import fiche param
        /// <summary>
        /// Wraps the single establishment in a one-element list, so a null etab becomes a list
        /// holding null and does not trigger the automatic establishment lookup that a null list
        /// triggers.
        /// </summary>
        public void ImporterFiche(string cheminFichier, BRIDATOEnrEtablissement etab)
        {
            ImporterFiche(cheminFichier, etabs: new List<BRIDATOEnrEtablissement> { etab });
        }

        /// <summary>
        /// FileMode.Open throws if the file does not exist; the using block disposes the stream
        /// once the import returns or throws.
        /// </summary>
        public void ImporterFiche(string cheminFichier, IEnumerable<BRIDATOEnrEtablissement> etabs = null)
        {
            using(FileStream fileStream = new FileStream(cheminFichier, FileMode.Open))
            { 
                ImporterFiche(fileStream, etabs);
            }
        }

        public void ImporterFiche(Stream str, BRIDATOEnrEtablissement etab)
        {
            // The sheet is read from the current position of the stream, and the stream is left
            // open for the caller to dispose.
            var fiche = new FicheParamXmlSerializer().Deserialize(str);
            ImporterFiche(fiche, new List<BRIDATOEnrEtablissement> { etab });
        }

        public void ImporterFiche(Stream str, IEnumerable<BRIDATOEnrEtablissement> etabs = null)
        {

            var fiche = new FicheParamXmlSerializer().Deserialize(str);
            ImporterFiche(fiche, etabs);
        }

        /// <summary>
        ///  Méthode d'ajout d'une ligne d'adhésion à partir d'une fiche de paramétrage
        /// </summary>
        private BRIDATOEnrAdhesion_ligne CreerAdhesionLigne(BRIDATOEnrAdhesion adhesion, FICHEGROUPEParametresContrats parametreContrat, BRIDATOEnrAdhesion_ligne.TypeBase tBase, double taux, double montant)
        {

            // Builds an unsaved line for a calculation base. Each validity date becomes a DateTime
            // only when the sheet string is non-empty, so a contract with no end date gives
            // DateFin = null.
            return new BRIDATOEnrAdhesion_ligne()
            {
                idAdh = adhesion.idId,
                TypeB = tBase,
                rTauxGlobal = taux,
                rMontantGlobal = montant,
                DateDeb = (!string.IsNullOrEmpty(parametreContrat.DateDebutValidite) ? (DateTime?)BRIDATODate.DateChaineVersDateTime(parametreContrat.DateDebutValidite) : null),
                DateFin = (!string.IsNullOrEmpty(parametreContrat.DateFinValidite) ? (DateTime?)BRIDATODate.DateChaineVersDateTime(parametreContrat.DateFinValidite) : null)
            };
        }

        /// <summary>
        ///  Méthode d'ajout d'une ligne d'adhésion de type cotisation établissement à partir d'une fiche de paramétrage
        /// </summary>
        /// <param name="codeCotis">Code de la cotisation établissement</param>
        private BRIDATOEnrAdhesion_ligne CreerAdhesionLigneCotisEtab(BRIDATOEnrAdhesion adhesion, FICHEGROUPEParametresContrats parametreContrat, string codeCotis)
        {

            // Same date handling as CreerAdhesionLigne, but the line carries only the
            // establishment contribution code, with no base type, rate or amount.
            return new BRIDATOEnrAdhesion_ligne()
            {
                idAdh = adhesion.idId,
                sCodeCotis = codeCotis,
                DateDeb = (!string.IsNullOrEmpty(parametreContrat.DateDebutValidite) ? (DateTime?)BRIDATODate.DateChaineVersDateTime(parametreContrat.DateDebutValidite) : null),
                DateFin = (!string.IsNullOrEmpty(parametreContrat.DateFinValidite) ? (DateTime?)BRIDATODate.DateChaineVersDateTime(parametreContrat.DateFinValidite) : null)
            };
        }


        /// <summary>
        /// Récupération de la base de calcul à partir d'un code Nature
        /// </summary>
        private BRIDATOEnrAdhesion_ligne.TypeBase ConvertirValeurCodeNatureEnTypeBase(FICHEGROUPEParametresContratsElementsDeCalculAttendusBaseMontantSpecifiqueValeurCodeNature valeurCodeNature)
        {
            // Maps the sheet's nature code to a calculation base. Any code not listed here falls
            // to the default, which returns the enum's zero value, so such a line is still saved
            // with that base.
            switch (valeurCodeNature)
            {
                case FICHEGROUPEParametresContratsElementsDeCalculAttendusBaseMontantSpecifiqueValeurCodeNature.Item17:
                    return BRIDATOEnrAdhesion_ligne.TypeBase.BaseNatureT1;
                case FICHEGROUPEParametresContratsElementsDeCalculAttendusBaseMontantSpecifiqueValeurCodeNature.Item18:
                    return BRIDATOEnrAdhesion_ligne.TypeBase.BaseNatureT2;
                case FICHEGROUPEParametresContratsElementsDeCalculAttendusBaseMontantSpecifiqueValeurCodeNature.Item19:
                    return BRIDATOEnrAdhesion_ligne.TypeBase.BaseNatureT2U;
                case FICHEGROUPEParametresContratsElementsDeCalculAttendusBaseMontantSpecifiqueValeurCodeNature.Item20:
                    return BRIDATOEnrAdhesion_ligne.TypeBase.BaseNatureTA;
                case FICHEGROUPEParametresContratsElementsDeCalculAttendusBaseMontantSpecifiqueValeurCodeNature.Item21:
                    return BRIDATOEnrAdhesion_ligne.TypeBase.BaseNatureTB;
                case FICHEGROUPEParametresContratsElementsDeCalculAttendusBaseMontantSpecifiqueValeurCodeNature.Item10:
                    return BRIDATOEnrAdhesion_ligne.TypeBase.BaseBrutPrev;
                case FICHEGROUPEParametresContratsElementsDeCalculAttendusBaseMontantSpecifiqueValeurCodeNature.Item11:
                    return BRIDATOEnrAdhesion_ligne.TypeBase.BaseTAPrev;
                case FICHEGROUPEParametresContratsElementsDeCalculAttendusBaseMontantSpecifiqueValeurCodeNature.Item12:
                    return BRIDATOEnrAdhesion_ligne.TypeBase.BaseT2Prev;
                case FICHEGROUPEParametresContratsElementsDeCalculAttendusBaseMontantSpecifiqueValeurCodeNature.Item13:
                    return BRIDATOEnrAdhesion_ligne.TypeBase.BaseTBPrev;
                case FICHEGROUPEParametresContratsElementsDeCalculAttendusBaseMontantSpecifiqueValeurCodeNature.Item14:
                    return BRIDATOEnrAdhesion_ligne.TypeBase.BaseTCPrev;
                case FICHEGROUPEParametresContratsElementsDeCalculAttendusBaseMontantSpecifiqueValeurCodeNature.Item15:
                    return BRIDATOEnrAdhesion_ligne.TypeBase.BaseTDPrev;
                case FICHEGROUPEParametresContratsElementsDeCalculAttendusBaseMontantSpecifiqueValeurCodeNature.Item16:
                    return BRIDATOEnrAdhesion_ligne.TypeBase.BaseTD1Prev;
                case FICHEGROUPEParametresContratsElementsDeCalculAttendusBaseMontantSpecifiqueValeurCodeNature.Item24:
                    return BRIDATOEnrAdhesion_ligne.TypeBase.BaseT2UPrev;
                default:
                    return 0;
            }
        }


        /// <summary>
        /// Importe la fiche de paramétrage en base SQL
        /// </summary>
        /// <param name="fiche">Fiche issue de la désérialisation du XML</param>
        private void ImporterFiche(FICHE fiche, IEnumerable<BRIDATOEnrEtablissement> etabs = null)
        {
            // With no establishments given, the targets are found from the sheet's company: by
            // SIREN alone when NIC is empty, or by SIREN and NIC together. For example, an empty
            // NIC selects every establishment that shares the SIREN.
            if(etabs == null)
            {
                etabs = new BRIDATOMetierEtablissement(cnxDia).RecupererEtablissements();
                if (string.IsNullOrEmpty(fiche.Entreprise.NIC))
                {
                    etabs = etabs.Where((e) => e.sSiren == fiche.Entreprise.SIREN).ToList();
                }
                else
                {
                    etabs = etabs.Where((e) => e.sSiren == fiche.Entreprise.SIREN && e.sNic == fiche.Entreprise.NIC).ToList();
                }
                // Nothing is written when no establishment matches. The interpolation picks the
                // SIREN or SIRET wording, and string.Format then fills {0} and {1}.
                if (!etabs.Any())
                {
                    throw new Exception(string.Format($"Aucun établissement ne correspond au {(string.IsNullOrWhiteSpace(fiche.Entreprise.NIC)? "SIREN {0} ":"SIRET {0}{1} ")}de la fiche", fiche.Entreprise.SIREN, fiche.Entreprise.NIC));
                }
            }
            // All tables share the same connection, and the two hash sets live only for this call.
            // Their content carries over from one establishment to the next, which is why later
            // establishments reuse records saved for the first.
            BRIDATOTableOrganisme tableOrg = new BRIDATOTableOrganisme(cnx);
            HashSet<BRIDATOEnrOrganisme> organismesMisAJour = new HashSet<BRIDATOEnrOrganisme>();
            BRIDATOTableAdhesion tableAdhesion = new BRIDATOTableAdhesion(cnx);
            BRIDATOTableAdhesion_etab tableAdhEtab = new BRIDATOTableAdhesion_etab(cnx);
            BRIDATOTableInfo_paiement tableInfoPaiement = new BRIDATOTableInfo_paiement(cnx);
            BRIDATOTableAdhesion_ligne tableAdhLigne = new BRIDATOTableAdhesion_ligne(cnx);

            HashSet<BRIDATOEnrAdhesion> adhesionsMisesAJour = new HashSet<BRIDATOEnrAdhesion>();
            foreach (var etab in etabs)
            {
                foreach (FICHEGROUPE pcf in fiche.GROUPE)
                {
                    foreach (FICHEGROUPEParametresContrats parametreContrat in pcf.ParametresContrats)
                    {
                        // The cache is checked first, so each CodeOC/CodeDELEG pair goes through
                        // the lookup-and-save block only once per import, whatever the number of
                        // establishments or groups.
                        BRIDATOEnrOrganisme organismeParamContrat = organismesMisAJour.FirstOrDefault((o) => o.sCode == parametreContrat.Organisme.CodeOC && o.sCodeDeleg == parametreContrat.Organisme.CodeDELEG);
                        if (organismeParamContrat == null)
                        {
                            // On récupère l'ancien organisme
                            BRIDATOEnrOrganisme ancienOrganisme = null;
                            BRIDATOEnrOrganisme nouvelOrganisme = null;
                            // The old organisme is looked up only when the sheet gives an old OC
                            // code or an old delegate code. The missing half falls back to the
                            // current value, so a change of delegate alone still finds the old
                            // record under the unchanged OC code.
                            if (!string.IsNullOrEmpty(parametreContrat.Organisme.AncienCodeOC) || !string.IsNullOrEmpty(parametreContrat.Organisme.AncienCodeDELEG))
                            {
                                ancienOrganisme = new BRIDATOEnrOrganisme()
                                {
                                    sCode = !string.IsNullOrEmpty(parametreContrat.Organisme.AncienCodeOC) ? parametreContrat.Organisme.AncienCodeOC : parametreContrat.Organisme.CodeOC,
                                    sCodeDeleg = !string.IsNullOrEmpty(parametreContrat.Organisme.AncienCodeDELEG) ? parametreContrat.Organisme.AncienCodeDELEG : parametreContrat.Organisme.CodeDELEG,
                                    TypeOrg = TypeOrganisme.OrganismeCompl
                                };
                                ancienOrganisme = tableOrg.RecupererParFiltre(ancienOrganisme).FirstOrDefault();
                            }
                            // On regarde si l'organisme du paramétrage existe déjà
                            nouvelOrganisme = new BRIDATOEnrOrganisme()
                            {
                                sCode = parametreContrat.Organisme.CodeOC,
                                sCodeDeleg = parametreContrat.Organisme.CodeDELEG
                            };
                            // The filter results are checked again below, so an empty delegate
                            // code on the sheet matches only a stored organisme whose delegate
                            // code is also empty.
                            BRIDATOEnrOrganisme[] nouvelOrganismes = tableOrg.RecupererParFiltre(nouvelOrganisme);
                            if (!nouvelOrganismes.Any())
                            {
                                nouvelOrganisme.TypeOrg = TypeOrganisme.OrganismeCompl;
                            }
                            else
                            {
                                nouvelOrganisme = nouvelOrganismes.FirstOrDefault((o) =>
                                    o.sCode == parametreContrat.Organisme.CodeOC &&
                                    (string.IsNullOrEmpty(parametreContrat.Organisme.CodeDELEG)? string.IsNullOrEmpty(o.sCodeDeleg) : o.sCodeDeleg == parametreContrat.Organisme.CodeDELEG) // PAIE-11533 Rajout test delef nulle
                                );

                                // When no stored record passes that stricter check, a new
                                // complementary organisme is prepared with the sheet's codes.
                                if(nouvelOrganisme == null) {
                                    nouvelOrganisme = new BRIDATOEnrOrganisme()
                                    {
                                        sCode = parametreContrat.Organisme.CodeOC,
                                        sCodeDeleg = parametreContrat.Organisme.CodeDELEG,
                                        TypeOrg = TypeOrganisme.OrganismeCompl
                                    };
                                }
                                else if (nouvelOrganisme?.TypeOrg != TypeOrganisme.OrganismeCompl)
                                {
                                    // An existing record of another organisme type stops the whole
                                    // import. Rows saved for earlier contract parameters stay in
                                    // place.
                                    throw new Exception(string.Format("{0} n'est pas un organisme complémentaire. Impossible d'importer une fiche de paramétrage OC.", nouvelOrganisme.sLibelle));
                                }
                            }
                            if(ancienOrganisme != null)
                            {
                                // A non-zero id means the new codes already exist in the database.
                                // The old organisme's adhesions are moved to it and linked to the
                                // current establishment, and then the old organisme is deleted.
                                if(nouvelOrganisme.idId != 0)
                                {
                                    BRIDATOEnrAdhesion[] anciensContratsMaj = tableAdhesion.RecupererParFiltre(new BRIDATOEnrAdhesion { idOrg = ancienOrganisme.idId });
                                    // The move covers every adhesion of the old organisme, not
                                    // only those linked to this establishment.
                                    anciensContratsMaj.ToList().ForEach((a) => a.idOrg = nouvelOrganisme.idId);
                                    tableAdhesion.SauvegardeEnregistrements(anciensContratsMaj);
                                    List<BRIDATOEnrAdhesion_etab> sLiensActivite = new List<BRIDATOEnrAdhesion_etab>();
                                    foreach(var cto in anciensContratsMaj)
                                    {
                                        sLiensActivite.Add(new BRIDATOEnrAdhesion_etab()
                                        {
                                            idAdh = cto.idId,
                                            idEtab = etab.idId
                                        });
                                    }
                                    tableAdhEtab.SauvegardeEnregistrements(sLiensActivite.ToArray());
                                    tableOrg.DeleteEnregistrement(ancienOrganisme);
                                }
                                else
                                {
                                    // When the new codes do not exist yet, the old record is
                                    // renamed in place, so it keeps its id and its adhesions stay
                                    // attached without being moved.
                                    nouvelOrganisme = ancienOrganisme;
                                    nouvelOrganisme.sCode = parametreContrat.Organisme.CodeOC;
                                    nouvelOrganisme.sCodeDeleg = parametreContrat.Organisme.CodeDELEG;
                                }
                            }
                            // On sauvegarde l'organisme et on le stocke dans nos organismes déjà mis à jour
                            organismeParamContrat = tableOrg.SauvegardeEnregistrement(nouvelOrganisme);
                            // The record returned by the save is cached, and its id is the one
                            // used for the adhesions and payment info below.
                            organismesMisAJour.Add(organismeParamContrat);
                        }

                        // On récupère l'adhésion connue en BDD si elle existe
                        BRIDATOEnrAdhesion adhesionParamContrat = adhesionsMisesAJour.FirstOrDefault((a) =>
                            a.idOrg == organismeParamContrat.idId
                            && a.bCotisationEtab == (parametreContrat.ListeCotisationEtablissement != null)
                            && a.sCodeOption == parametreContrat.CodeOption
                            && a.sCodePopulation == parametreContrat.CodePopulation
                            && a.sLibellePopulation == parametreContrat.LibellePopulation
                            && a.sReferenceContrat == parametreContrat.Contrat.ReferenceContrat
                            && a.DateDeb == BRIDATODate.DateChaineVersDateTime(parametreContrat.DateDebutValidite)
                            && (((a.iTypeOps == 0 && parametreContrat.ListeCotisationEtablissement == null) || (a.iTypeOps == 5 && parametreContrat.ListeCotisationEtablissement != null)))
                        );
                        if (adhesionParamContrat == null)
                        {
                            BRIDATOEnrAdhesion ancienneAdhesion = null;
                            BRIDATOEnrAdhesion nouvelleAdhesion = null;
                            // The previous adhesion is searched only when the sheet gives an old
                            // option, old population or old contract reference. Each missing old
                            // value is replaced by its current one in the filter.
                            if (!string.IsNullOrEmpty(parametreContrat.AncienCodeOption) ||
                                !string.IsNullOrEmpty(parametreContrat.AncienCodePopulation) ||
                                !string.IsNullOrEmpty(parametreContrat.Contrat.AncienneReferenceContrat))
                            {
                                ancienneAdhesion = new BRIDATOEnrAdhesion()
                                {
                                    idOrg = organismeParamContrat.idId,
                                    bCotisationEtab = parametreContrat.ListeCotisationEtablissement != null,
                                    sCodeOption = !string.IsNullOrEmpty(parametreContrat.AncienCodeOption) ? parametreContrat.AncienCodeOption : parametreContrat.CodeOption,
                                    sCodePopulation = !string.IsNullOrEmpty(parametreContrat.AncienCodePopulation) ? parametreContrat.AncienCodePopulation : parametreContrat.CodePopulation,
                                    sLibellePopulation = parametreContrat.LibellePopulation,
                                    sReferenceContrat = !string.IsNullOrEmpty(parametreContrat.Contrat.AncienneReferenceContrat) ? parametreContrat.Contrat.AncienneReferenceContrat : parametreContrat.Contrat.ReferenceContrat,
                                    DateDeb = BRIDATODate.DateChaineVersDateTime(parametreContrat.DateDebutValidite),
                                    iTypeOps = (parametreContrat.ListeCotisationEtablissement != null? 5 : 0),
                                };
                                ancienneAdhesion = tableAdhesion.RecupererParFiltre(ancienneAdhesion).FirstOrDefault();
                                // On vérifie que l'organisme de l'ancienne adhésion est rattaché à notre établissement
                                if(ancienneAdhesion != null && tableAdhEtab.SelectUnEnregistrement(ancienneAdhesion.idId, etab.idId) == null)
                                {
                                    ancienneAdhesion = null;
                                }
                            }

                            nouvelleAdhesion = new BRIDATOEnrAdhesion()
                            {
                                idOrg = organismeParamContrat.idId,
                                bCotisationEtab = parametreContrat.ListeCotisationEtablissement != null,
                                sCodeOption = parametreContrat.CodeOption,
                                sCodePopulation = parametreContrat.CodePopulation,
                                sLibellePopulation = parametreContrat.LibellePopulation,
                                sReferenceContrat = parametreContrat.Contrat.ReferenceContrat,
                                DateDeb = BRIDATODate.DateChaineVersDateTime(parametreContrat.DateDebutValidite),
                                iTypeOps = (parametreContrat.ListeCotisationEtablissement != null ? 5 : 0),
                            };

                            BRIDATOEnrAdhesion[] nouvellesAdhesions = tableAdhesion.RecupererParFiltre(nouvelleAdhesion);
                            if(nouvellesAdhesions.Any() && tableAdhEtab.SelectUnEnregistrement(nouvellesAdhesions[0].idId, etab.idId) != null)
                            {
                                nouvelleAdhesion = nouvellesAdhesions[0];
                            }

                            // On met à jour les anciennes informations de la fiche, nouvelle adhésion = ancienneAdhesion
                            if(ancienneAdhesion != null)
                            {
                                // When both an old adhesion and a current adhesion linked to this
                                // establishment exist, this contract parameter is skipped
                                // entirely. Nothing is saved, cached, linked or written as lines
                                // for it.
                                if(nouvelleAdhesion.idId != 0)
                                {
                                    continue;
                                }
                                // The old adhesion is updated in place with the new option,
                                // population and reference, so it keeps its id.
                                nouvelleAdhesion = ancienneAdhesion;
                                nouvelleAdhesion.sCodeOption = parametreContrat.CodeOption;
                                nouvelleAdhesion.sCodePopulation = parametreContrat.CodePopulation;
                                nouvelleAdhesion.sLibellePopulation = parametreContrat.LibellePopulation;
                                nouvelleAdhesion.sReferenceContrat = parametreContrat.Contrat.ReferenceContrat;
                            }
                            // Whatever record was chosen above, its end date, sheet identifier,
                            // emission date, manager contact and label are overwritten with the
                            // sheet's values.
                            nouvelleAdhesion.DateFin = !string.IsNullOrEmpty(parametreContrat.DateFinValidite) ? (DateTime?)BRIDATODate.DateChaineVersDateTime(parametreContrat.DateFinValidite) : null;
                            nouvelleAdhesion.sFicheParamId = fiche.IdentifiantFiche;
                            nouvelleAdhesion.DateFicheParamEmission = fiche.DateHeureCreation;
                            nouvelleAdhesion.sGestionnaireMail = fiche.ContactGestionnaireFiche.Mail;
                            nouvelleAdhesion.sGestionnaireNom = fiche.ContactGestionnaireFiche.Nom;
                            nouvelleAdhesion.sGestionnaireTel = fiche.ContactGestionnaireFiche.Tel;
                            nouvelleAdhesion.sLibelle = parametreContrat.Contrat.LibelleContrat;

                            adhesionParamContrat = tableAdhesion.SauvegardeEnregistrement(nouvelleAdhesion);
                            tableAdhEtab.SauvegardeEnregistrement(new BRIDATOEnrAdhesion_etab { idAdh = nouvelleAdhesion.idId, idEtab = etab.idId });
                            // Caching the saved adhesion makes later establishments fall into the
                            // else branch, which only adds their link.
                            adhesionsMisesAJour.Add(adhesionParamContrat);

                            // Suppression des lignes d'adhésion existantes
                            BRIDATOEnrAdhesion_ligne[] lignesAdhesion = tableAdhLigne.RecupererParFiltre(new BRIDATOEnrAdhesion_ligne { idAdh = adhesionParamContrat.idId });
                            if (lignesAdhesion != null && lignesAdhesion.Any())
                            {
                                tableAdhLigne.DeleteEnregistrements(lignesAdhesion);
                            }
                        }
                        else // Si l'adhésion existe on met juste à jour le fichier de liaison avec l'établissement
                        {
                            tableAdhEtab.SauvegardeEnregistrement(new BRIDATOEnrAdhesion_etab { idAdh = adhesionParamContrat.idId, idEtab = etab.idId });
                        }

                        BRIDATOEnrInfo_paiement infoPaiementEtOc = new BRIDATOEnrInfo_paiement()
                        {
                            idOrg = organismeParamContrat.idId,
                            idEtab = etab.idId
                        };

                        // Payment info is created only when none exists for this organisme and
                        // establishment. An existing row keeps its periodicity even if the sheet
                        // gives a different one.
                        if (tableInfoPaiement.RecupererParFiltre(infoPaiementEtOc).FirstOrDefault() == null)
                        {
                            switch (parametreContrat.Periodicite)
                            {
                                case FICHEGROUPEParametresContrats.FICHEGROUPEParametresContratsPeriodicite.Annuel:
                                    infoPaiementEtOc.PaiementPeriodicite = BRIDATOEnrInfo_paiement.TypePeriodicite.ANNUEL;
                                    break;
                                case FICHEGROUPEParametresContrats.FICHEGROUPEParametresContratsPeriodicite.Semestriel:
                                    infoPaiementEtOc.PaiementPeriodicite = BRIDATOEnrInfo_paiement.TypePeriodicite.SEMESTRIEL;
                                    break;
                                case FICHEGROUPEParametresContrats.FICHEGROUPEParametresContratsPeriodicite.Trimestriel:
                                    infoPaiementEtOc.PaiementPeriodicite = BRIDATOEnrInfo_paiement.TypePeriodicite.TRIMESTRIEL;
                                    break;
                                case FICHEGROUPEParametresContrats.FICHEGROUPEParametresContratsPeriodicite.Mensuel:
                                    infoPaiementEtOc.PaiementPeriodicite = BRIDATOEnrInfo_paiement.TypePeriodicite.MENSUEL;
                                    break;
                                case FICHEGROUPEParametresContrats.FICHEGROUPEParametresContratsPeriodicite.Libre:
                                    // A free periodicity on the sheet is stored as AUCUN.
                                    infoPaiementEtOc.PaiementPeriodicite = BRIDATOEnrInfo_paiement.TypePeriodicite.AUCUN;
                                    break;
                                default:
                                    infoPaiementEtOc.PaiementPeriodicite = BRIDATOEnrInfo_paiement.TypePeriodicite.TRIMESTRIEL; // Si aucune périodicité par défaut en bdd c'est trimestre
                                    break;
                            }
                            tableInfoPaiement.SauvegardeEnregistrement(infoPaiementEtOc);
                        }

                        // Adhesions flagged as establishment contributions get one line per
                        // contribution code. The others get lines built from the calculation
                        // elements, and a null calculation list writes none.
                        if(adhesionParamContrat.bCotisationEtab)
                        {
                            // The flag on the saved adhesion comes from whether this list is
                            // non-null, yet the list is checked again before the loop.
                            if (parametreContrat.ListeCotisationEtablissement != null)
                            {
                                foreach (FICHEGROUPEParametresContratsCotisationEtablissement cotisEtab in parametreContrat.ListeCotisationEtablissement)
                                {
                                    tableAdhLigne.SauvegardeEnregistrement(CreerAdhesionLigneCotisEtab(adhesionParamContrat, parametreContrat, cotisEtab.CodeCotis));
                                }
                            }
                        }
                        else if (parametreContrat.ListeElementsDeCalcul != null)
                        {
                            foreach (FICHEGROUPEParametresContratsElementsDeCalculAttendus elementDeCalcul in parametreContrat.ListeElementsDeCalcul)
                            {
                                foreach (FICHEGROUPEParametresContratsElementsDeCalculAttendusBaseMontantSpecifique baseMontantSpecifique in elementDeCalcul.BaseMontantSpecifique)
                                {
                                    // A specific base gets its type from the nature code and its
                                    // amount from the sheet. The rate is used only when
                                    // TauxSpecified is set, so a base with an amount but no rate
                                    // gives rate 0.
                                    tableAdhLigne.SauvegardeEnregistrement(
                                        CreerAdhesionLigne(
                                            adhesionParamContrat, 
                                            parametreContrat, 
                                            ConvertirValeurCodeNatureEnTypeBase(baseMontantSpecifique.ValeurCodeNature), 
                                            baseMontantSpecifique.TauxSpecified ? (double)baseMontantSpecifique.Taux : 0d, 
                                            (double)baseMontantSpecifique.Montant));
                                }

                                // Each of the following fixed-base sections writes one line per
                                // entry, with the sheet's rate and an amount of 0. The base type
                                // comes from the section, not from a nature code.
                                foreach (FICHEGROUPEParametresContratsElementsDeCalculAttendusBrutPrev brutPrev in elementDeCalcul.BrutPrev)
                                {
                                    tableAdhLigne.SauvegardeEnregistrement(
                                        CreerAdhesionLigne(
                                            adhesionParamContrat,
                                            parametreContrat,
                                            BRIDATOEnrAdhesion_ligne.TypeBase.BaseBrutPrev,
                                            (double)brutPrev.Taux,
                                            0d));
                                }

                                foreach (FICHEGROUPEParametresContratsElementsDeCalculAttendusT2Prev t2Prev in elementDeCalcul.T2Prev)
                                {
                                    tableAdhLigne.SauvegardeEnregistrement(
                                        CreerAdhesionLigne(
                                            adhesionParamContrat,
                                            parametreContrat,
                                            BRIDATOEnrAdhesion_ligne.TypeBase.BaseT2Prev,
                                            (double)t2Prev.Taux,
                                            0d));
                                }

                                foreach (FICHEGROUPEParametresContratsElementsDeCalculAttendusT2UPrev t2UPrev in elementDeCalcul.T2UPrev)
                                {
                                    tableAdhLigne.SauvegardeEnregistrement(
                                        CreerAdhesionLigne(
                                            adhesionParamContrat,
                                            parametreContrat,
                                            BRIDATOEnrAdhesion_ligne.TypeBase.BaseT2UPrev,
                                            (double)t2UPrev.Taux,
                                            0d));
                                }

                                foreach (FICHEGROUPEParametresContratsElementsDeCalculAttendusTAPrev tAPrev in elementDeCalcul.TAPrev)
                                {
                                    tableAdhLigne.SauvegardeEnregistrement(
                                        CreerAdhesionLigne(
                                            adhesionParamContrat,
                                            parametreContrat,
                                            BRIDATOEnrAdhesion_ligne.TypeBase.BaseTAPrev,
                                            (double)tAPrev.Taux,
                                            0d));
                                }

                                foreach (FICHEGROUPEParametresContratsElementsDeCalculAttendusTBPrev tBPrev in elementDeCalcul.TBPrev)
                                {
                                    tableAdhLigne.SauvegardeEnregistrement(
                                        CreerAdhesionLigne(
                                            adhesionParamContrat,
                                            parametreContrat,
                                            BRIDATOEnrAdhesion_ligne.TypeBase.BaseTBPrev,
                                            (double)tBPrev.Taux,
                                            0d));
                                }

                                foreach (FICHEGROUPEParametresContratsElementsDeCalculAttendusTCPrev tCPrev in elementDeCalcul.TCPrev)
                                {
                                    tableAdhLigne.SauvegardeEnregistrement(
                                        CreerAdhesionLigne(
                                            adhesionParamContrat,
                                            parametreContrat,
                                            BRIDATOEnrAdhesion_ligne.TypeBase.BaseTCPrev,
                                            (double)tCPrev.Taux,
                                            0d));
                                }

                                foreach (FICHEGROUPEParametresContratsElementsDeCalculAttendusTD1Prev tD1Prev in elementDeCalcul.TD1Prev)
                                {
                                    tableAdhLigne.SauvegardeEnregistrement(
                                        CreerAdhesionLigne(
                                            adhesionParamContrat,
                                            parametreContrat,
                                            BRIDATOEnrAdhesion_ligne.TypeBase.BaseTD1Prev,
                                            (double)tD1Prev.Taux,
                                            0d));
                                }

                                foreach (FICHEGROUPEParametresContratsElementsDeCalculAttendusTDPrev tDPrev in elementDeCalcul.TDPrev)
                                {
                                    tableAdhLigne.SauvegardeEnregistrement(
                                        CreerAdhesionLigne(
                                            adhesionParamContrat,
                                            parametreContrat,
                                            BRIDATOEnrAdhesion_ligne.TypeBase.BaseTDPrev,
                                            (double)tDPrev.Taux,
                                            0d));
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region Fonctions métiers 
        /// <summary>
        /// Importe une fiche de paramétrage lue depuis DIA GED
        /// </summary>
        public void ImporterFicheDepuisGed()
        {
            // Sheets are processed one after another. If an import throws, the loop stops, that
            // sheet stays marked as not imported and its local copy is not deleted.
            BRIDATOMetierGedTeledeclarationDsn metierTeledeclaration = new BRIDATOMetierGedTeledeclarationDsn(cnxDia);
            BRIDATOMetierGed metierGed = new BRIDATOMetierGed(cnxDia);
            foreach(var adrFicheParam in RecupererFicheParamDisponible(metierTeledeclaration))
            {
                FileInfo fiFiche = metierGed.recupereDocument(adrFicheParam.idId, true, false, true);
                // A sheet whose document cannot be retrieved is skipped and keeps its "0"
                // criterion, so it is offered again on the next run.
                if(fiFiche != null)
                {
                    // Passing no establishments makes the import pick its targets from the
                    // SIREN/NIC written in the sheet.
                    ImporterFiche(fiFiche.FullName, etabs: null);
                    // The sheet is marked imported only after a successful import, and only then
                    // is the local copy deleted.
                    metierGed.affecteCritere(new long[] { adrFicheParam.idId }, CRITERE_IMPORTE, VALEUR_CRITERE_IMPORTE);
                    if (fiFiche.Exists)
                    {
                        fiFiche.Delete();
                    }
                }
            }
            BRIDATOMetierPaieSuperviseur metierPaieSuperviseur = new BRIDATOMetierPaieSuperviseur(cnxDia);
            // Runs after the loop for the current address, even when no sheet was found.
            metierPaieSuperviseur.AffecterFicheParamDispo((int)cnxDia.adresseEnCours.idId, false);
        }

        /// <summary>
        /// Renvoie, pour chaque fiche param GED disponible, le code de l'organisme producteur
        /// </summary>
        public List<string> RecupererFicheParamDisponible()
        {
            List<string> toRet = new List<string>();
            BRIDATOMetierGedTeledeclarationDsn metierTeledeclaration = new BRIDATOMetierGedTeledeclarationDsn(cnxDia);
            foreach (var r in RecupererFicheParamDisponible(metierTeledeclaration))
            {
                // ToDictionary throws when a document has two criteria with the same code, and the
                // indexer throws when the PRODUCTEUR criterion is missing.
                Dictionary<string, string> sCriteres = r.criteres.ToDictionary((c) => c.sCodeCritere, (c) => c.sValeur);
                // One entry per available XML sheet, so the same producer code appears once for
                // each of its sheets.
                toRet.Add(sCriteres[CRITERE_ORGANISME]);
            }
            return toRet;
        }

        /// <summary>
        /// Renvoie l'identifiant GED du PDF de la fiche à partir de l'identifiant de la fiche et du code de l'OC qui nous envoie la fiche (0 si absent)
        /// </summary>
        public long RecupererIdentifiantFicheParamPdf(string codeOrganisme, string idFiche)
        {
            BRIDATOMetierGedTeledeclarationDsn metierTeledeclaration = new BRIDATOMetierGedTeledeclarationDsn(cnxDia);
            // The classification plans are loaded before the report query, as in the private
            // lookup method.
            metierTeledeclaration.ChargerLesPlansDeClassement();
            // Every GED report whose PRODUCTEUR criterion equals the given code is fetched; only
            // the PDFs among them are checked below.
            IEnumerable<BRIDATOEnrDoc_arbo_adr> adrRapportsPdf = metierTeledeclaration.RecupererRapportsFicheParam(CRITERE_ORGANISME, new List<string>() { codeOrganisme }, cnxDia.adresseEnCours.idId).ToList();
            foreach(var r in adrRapportsPdf.ToList()){
                if(r.oDocument.sType == "pdf"){
                    Dictionary<string, string> sCriteres = r.criteres.ToDictionary((c) => c.sCodeCritere, (c) => c.sValeur);
                    // The match is a substring test, not equality. For example, idFiche "42" also
                    // matches an ID criterion "A420", and an empty idFiche matches the first PDF.
                    // The first match wins.
                    if(sCriteres[CRITERE_ID].IndexOf(idFiche) >= 0){
                        return r.idId;
                    }
                }
            }
            // Returns 0 when no PDF of that producer carries the identifier.
            return 0;
        }

        /// <summary>
        /// Renvoie les fiches de paramétrage que l'on peut trouver en GED (il faut bien sur tous les paramètres de teledeclaration dsn)
        /// </summary>
        private List<BRIDATOEnrDoc_arbo_adr> RecupererFicheParamDisponible(BRIDATOMetierGedTeledeclarationDsn metierTeledeclaration)
        {
            // The classification plans must be loaded before RecupererRapportsFicheParam is
            // called; both public GED methods go through here or repeat this call.
            metierTeledeclaration.ChargerLesPlansDeClassement();
            // Récupère toute les fiches de paramétrage
            return metierTeledeclaration.RecupererRapportsFicheParam(CRITERE_IMPORTE, new List<string>() { VALEUR_CRITERE_NON_IMPORTE }, cnxDia.adresseEnCours.idId)
                .ToList().Where((r) => r.oDocument.sType == "xml").ToList();
        }
        #endregion
    }
}
