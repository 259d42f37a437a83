using System;
using System.Collections.Generic;
using System.Linq;
using BRIDATO.PaieExpert.Gestion.Commun;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATOEnrRegle = BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrRegle;
using BRIDATOTableRegle = BRIDATO.PaieExpert.Gestion.Commun.BRIDATOTableRegle;
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.Util;

namespace BRIDATO.PaieExpert.Metier
{

    /// <summary>
    /// Métier de la convention collective
    /// Manipulations autorisées : créer / modifier / supprimer / recherche par clé
    /// </summary>
    public class BRIDATOMetierConventionCollective : BRIDATOMetierPaieExpert
    {
        /// <summary>
        /// These rule family and type codes are compared with iFamille and iType of the rule
        /// templates; changing them changes which templates count as raise rules or paid leave
        /// recall rules.
        /// </summary>
        private const int FAMILLE_REGLE_MAJORATION = 7;
        private const int FAMILLE_REGLE_CP_CONV = 10;
        private const int TYPE_REGLE_RAPPEL_CP = 51;

        /// <summary>
        /// Table des convention collective
        /// </summary>
        private readonly BRIDATOTableConvention_collective tableConventionCollective;

        /// <summary>
        /// Table des contrats
        /// </summary>
        private readonly BRIDATOTableContrat tableContrat;

        /// <summary>
        /// Table des régles liées aux conventions collectives
        /// </summary>
        private readonly BRIDATOTableConv_col_regle tableConvColRegle;

        /// <summary>
        /// Table des conventions collectives literal
        /// </summary>
        private readonly BRIDATOTableConv_col tableConvCol;

        /// <summary>
        /// Table des templates
        /// </summary>
        private readonly BRIDATOTableRegle tableRegle;

        /// <summary>
        /// Table litteral des paramètres conventionel
        /// </summary>
        private readonly BRIDATOTableParametre_conventionnel tableParamConv;

        #region Constructeurs

        /// <summary>
        /// Constructeur du métier des conventions collectives
        /// </summary>
        /// <param name="_cnx">Connexion ddiaclient en cours</param>
        public BRIDATOMetierConventionCollective(BRIDATOBddDiaClientCnx _cnx) : base(_cnx)
        {
            // Agreements and contracts are read through the folder connection. The four reference
            // tables below use the shared connection, so their contents are the same for every
            // folder.
            tableConventionCollective = new BRIDATOTableConvention_collective(cnx);
            tableContrat = new BRIDATOTableContrat(cnx);
            tableConvColRegle = new BRIDATOTableConv_col_regle(cnxCommun);
            tableConvCol = new BRIDATOTableConv_col(cnxCommun);
            tableRegle = new BRIDATOTableRegle(cnxCommun);
            tableParamConv = new BRIDATOTableParametre_conventionnel(cnxCommun);
        }

        #endregion

        #region Recuperation

        /// <summary>
        /// Récupérer la liste des conventions collectives par défaut des établissements sélectionnés (<paramref name="idsEtabs"/>)
        /// </summary>
        /// <param name="idsEtabs"> Liste d'établissements dont on veut récupérer les conventions collectives </param>
        /// <returns> Renvoie la liste des conventions collectives por défaut des établissements </returns>
        internal BRIDATOEnrConvention_collective[] RecupererConvsColParDefautDesEtabs(IEnumerable<int> idsEtabs)
        {
            return tableConventionCollective.RecupererConvsColParDefautSelonIdsEtabs(idsEtabs);
        }

        /// <summary>
        /// Récupérer la liste des conventions collectives d'un établissement
        /// </summary>
        /// <param name="etablissementID"> Etablissement sélectionné</param>
        /// <returns> Renvoie la liste des conventions collectives d'un établissement </returns>
        public BRIDATOEnrConvention_collective[] RecupererConventionCollectiveDunEtablissement(int etablissementID)
        {
            return tableConventionCollective.RecupererParEtablissement(etablissementID);
        }

        /// <summary>
        /// Récupérer la liste des conventions collectives en objet BRIDATO Convention Collective d'un etablissement
        /// </summary>
        /// <param name="idEtab">Etablissement sélectionné</param>
        /// <returns>Renvoie la liste des conventions collectives en objet BRIDATO Convention Collective d'un établissement</returns>
        public BRIDATOConventionCollective[] RecupererConventionCollectiveDunEtablissementEnObjetBRIDATO(int idEtab)
        {
            return RecupererConventionCollectiveDunEtablissement(idEtab).Select(enr => new BRIDATOConventionCollective(enr)).ToArray();
        }

        /// <summary>
        /// Récupérer la liste des conventions collectives des établissements sélectionés
        /// </summary>
        /// <param name="idsEtabs">Ids des établissements</param>
        /// <returns>Renvoie la liste des conventions collectives des établissements en objet BRIDATO Convention Collective</returns>
        public BRIDATOConventionCollective[] RecupererConventionCollectiveDesEtablissements(int[] idsEtabs)
        {
            return tableConventionCollective.RecupererParEtablissements(idsEtabs).Select(enr => new BRIDATOConventionCollective(enr)).ToArray();
        }

        /// <summary>
        /// Retourne un dictionnaire d'établissements de Conventions collectives, important le nom des établissements
        /// </summary>
        /// <param name="idsEtabs">IDs d'établissements pour lesquels on souhaite récupérer la liste de leur Convention collective</param>
        /// <returns>Dictionnaire de dictionnaires de valeur contenant les établissements, avec la liste des conventions collectives</returns>
        internal Dictionary<int, Dictionary<string, string>> RecupererConventionCollectiveDesEtabsAvecValeur(int[] idsEtabs)
        {
            // The whole reference table is loaded once, and every label lookup in the loops below
            // is done in memory.
            BRIDATOEnrConv_col[] enregistrementsValeurs = new BRIDATOTableConv_col(cnxCommun).enregistrements;
            var convColParEtabliss = new Dictionary<int, Dictionary<string, string>>();

            // Agreements for all requested establishments are fetched in one call and then split
            // per establishment below.
            var convColEtabs = RecupererConventionCollectiveDesEtablissements(idsEtabs);
        
            // Dictionary.Add throws if idsEtabs holds the same id twice. An establishment with no
            // agreement still gets an empty inner dictionary.
            foreach (var idEtab in idsEtabs)
            {
                var convCollsAvecLeursValeurs = new Dictionary<string, string>();
                // on ajoute les conventions collectives pour en récupérer les valeurs, uniquement les conventions collectives avec le bon établissement 
                foreach (var convCol in convColEtabs.Where(c => c.idEtab == idEtab).GroupBy(c => c.sCode))
                {
                    // The value is "code - label", for example code "1234" with label "Foo" gives
                    // "1234 - Foo". An unknown code gives "1234 - " because the null label
                    // concatenates as empty.
                    convCollsAvecLeursValeurs.Add(convCol.Key,
                        convCol.Key + " - " +
                        enregistrementsValeurs.FirstOrDefault(c => c.sCode == convCol.Key)?.sIntitule
                        );
                }
                convColParEtabliss.Add(idEtab, convCollsAvecLeursValeurs);
            }
            return convColParEtabliss;
        }

        /// <summary>
        /// Récupérer la liste des conventions collectives d'un etablissement
        /// </summary>
        /// <param name="etablissementID"> Etablissement sélectionné</param>
        /// <returns> Renvoie la liste des conventions collectives d'un établissement </returns>
        public Dictionary<string, string> RecupererConventionCollectiveDunEtablissementAvecValeur(int etablissementID)
        {
            BRIDATOEnrConv_col[] enregistrementsValeurs = new BRIDATOTableConv_col(cnxCommun).enregistrements;
            var convCollsEtab = new Dictionary<string, string>();
            var convCollEtabs = RecupererConventionCollectiveDunEtablissementEnObjetBRIDATO(etablissementID);

            // The grouping keeps a single entry per code, as in the multi-establishment variant.
            foreach (var convCollEtab in convCollEtabs.GroupBy(c => c.sCode))
            {
                // Unlike the multi-establishment variant, the value is the bare label and is null
                // when the code is missing from the reference table.
                convCollsEtab.Add(convCollEtab.Key, enregistrementsValeurs.FirstOrDefault(c => c.sCode == convCollEtab.Key)?.sIntitule);
            }
            return convCollsEtab;
        }

        /// <summary>
        /// Récupérer la convention collective selon sont ID
        /// </summary>
        /// <param name="conventionCollectiveID"> ID de la conventione collective sélectionnée </param>
        /// <returns> Renvoie la convention collective </returns>
        public BRIDATOEnrConvention_collective RecupererConventionCollective(int conventionCollectiveID)
        {
            return tableConventionCollective.SelectUnEnregistrement(conventionCollectiveID);
        }

        /// <summary>
        /// Récupérer toutes les conventions collectives du dossier
        /// </summary>
        /// <returns> Renvoie la liste des conventions collectives </returns>
        public BRIDATOEnrConvention_collective[] RecupererConventionCollectivesDuDossier()
        {
            return tableConventionCollective.RecupererTous();
        }

        /// <summary>
        /// Récupérer les conventions collectives depuis <see cref="tableConvCol"/>
        /// </summary>
        /// <returns>Dictionnaire code / intitulé de convention collective</returns>
        public Dictionary<string, string> RecupererListeConvCol()
        {
            // ToDictionary throws if the reference table holds the same code twice.
            return tableConvCol.RecupererTous().ToDictionary(cv => cv.sCode, cv => cv.sIntitule);
        }

        /// <summary>
        /// Récupérer les paramètres conventionnels depuis <see cref="tableParamConv"/>
        /// </summary>
        /// <returns>Dictionnaire code / lib et code CC</returns>
        public Dictionary<string, (string lib, string ccCode)> RecupererParametresConventionnels()
        {
            // The key is the parameter code alone, so a code shared by two agreements would make
            // ToDictionary throw.
            return tableParamConv.RecupererTous().ToDictionary(pc => pc.sCode, pc =>(pc.sLib, pc.sCcCode));
        }
        #endregion

        #region Sauvegarde
        /// <summary>
        /// Sauvegarde d'une convention collective
        /// </summary>
        /// <param name="conventionCollective">Convention collective à sauvegarder</param>
        public void SauvegarderConventionCollective(BRIDATOEnrConvention_collective conventionCollective)
        {
            // Checks run in this order: record present, code present, parameter code present, then
            // the pair must exist in the reference table.
            if (conventionCollective == null)
            {
                throw new BRIDATOException("Convention collective invalide");
            }
            else
            {
                if (string.IsNullOrEmpty(conventionCollective.sCode))
                {
                    throw new BRIDATOException("Code de convention collective obligatoire");
                }
                else
                {
                    if (string.IsNullOrEmpty(conventionCollective.sPcCode))
                    {
                        throw new BRIDATOException("Le paramètre conventionnel est obligatoire");
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(conventionCollective.sPcCode))
                        {
                            // The lookup uses both the parameter code and the agreement code, so a
                            // parameter belonging to another agreement is rejected.
                            BRIDATOEnrParametre_conventionnel paramConv = new BRIDATOTableParametre_conventionnel(cnxCommun).SelectUnEnregistrement(new BRIDATOEnrParametre_conventionnel() { sCode = conventionCollective.sPcCode, sCcCode = conventionCollective.sCode });

                            if (paramConv == null)
                            {
                                throw new BRIDATOException("Le paramètre conventionnel " + conventionCollective.sPcCode + " n'existe pas, ou n'est pas rattaché à la convention " + conventionCollective.sCode);
                            }
                        }
                        // A record loaded from the database cannot change its id, because
                        // contracts and the default flag are matched through it.
                        if (conventionCollective.gestionEnr.bFromBDD)
                        {
                            if (conventionCollective.isPropertyModifiee(nameof(BRIDATOEnrConvention_collective.idId)))
                            {
                                throw new BRIDATOException("Impossible de modifier l'ID d'une convention collective");
                            }
                        }
                    }
                }
            }

            // Other defaults are cleared first, so the establishment never keeps two defaults
            // after this save.
            ControlerConvColParDefaut(conventionCollective);
            // This must run before the save. It reads the stored record to find contracts that
            // still carry the old code and parameter code. After the save, the stored values would
            // already be the new ones, and no contract would be matched.
            AffecterConvColContrat(conventionCollective);
            this.tableConventionCollective.SauvegardeEnregistrement(conventionCollective);
        }

        /// <summary>
        /// Sauvegarde d'une convention collective objet bridato
        /// </summary>
        /// <param name="convention">Convention collective à sauvegarder</param>
        public void SauvegarderConventionCollective(BRIDATOConventionCollective convention)
        {
            BRIDATOEnrConvention_collective conventionEnr = new BRIDATOEnrConvention_collective();
            // An id of 0 means a new agreement. Otherwise the stored record is loaded, so fields
            // the object does not copy are kept and the record counts as coming from the database.
            if (convention.idId != 0)
            {
                conventionEnr = RecupererConventionCollective(convention.idId);
            }

            convention.CopierValeursVersEnr(ref conventionEnr);

            SauvegarderConventionCollective(conventionEnr);
        }

        #endregion

        #region Cohérence
        /// <summary>
        /// Affecter les contrats aux conventions collectives
        /// </summary>
        /// <param name="NouvelleConvCol"> Nouvelle convention collective </param>
        private List<BRIDATOEnrContrat> AffecterConvColContrat(BRIDATOEnrConvention_collective NouvelleConvCol)
        {
            if (NouvelleConvCol == null)
            {
                throw new BRIDATOException("Convention collective invalide");
            }
            // A new agreement has no previous values, so no contract can refer to it yet. Callers
            // get null here rather than an empty list.
            if (NouvelleConvCol.idId == 0)
            {
                return null;
            }

            BRIDATOEnrConvention_collective oldConvCol = this.tableConventionCollective.SelectUnEnregistrement(NouvelleConvCol.idId);
            var contratsModifies = new List<BRIDATOEnrContrat>();

            // Only contracts of the agreement's own establishment are considered.
            foreach (BRIDATOEnrContrat ctt in this.tableContrat.RecupererParEtablissement(NouvelleConvCol.idEtab))
            {
                // A contract matches only when both the code and the parameter code are equal to
                // the stored ones.
                if (oldConvCol.sCode == ctt.sConvCol && oldConvCol.sPcCode == ctt.sPcCode)
                {
                    ctt.sConvCol = NouvelleConvCol.sCode;
                    ctt.sPcCode = NouvelleConvCol.sPcCode;
                    // on met la convention sélectionnée que on a modifié / supprimé / créé dans les contrats liés à ces conventions collectives
                    contratsModifies.Add(ctt);
                }
            }

            // The contracts are saved in a single batch, and nothing is written when none match.
            if (contratsModifies.Count > 0)
            {
                this.tableContrat.SauvegardeEnregistrements(contratsModifies.ToArray());
            }
            return contratsModifies;
        }

        /// <summary>
        /// Méthode permettat de supprimer une convention collective d'un établissement
        /// </summary>
        /// <param name="conventionCollectiveID">ID de la convention collective</param>
        public BRIDATOConventionCollective[] SupprimerConventionCollective(int conventionCollectiveID)
        {
            // The record is read first because its code, parameter code and establishment are
            // needed after deletion.
            BRIDATOEnrConvention_collective conventionCollective = RecupererConventionCollective(conventionCollectiveID);

            // Contracts are detached before the agreement is deleted, so no contract keeps
            // pointing to a removed code.
            SupprimerCcnContratsAffectes(conventionCollective);

            tableConventionCollective.DeleteEnregistrements(new BRIDATOEnrConvention_collective[] { conventionCollective });

            //Je dois maintenant calculer une nouvelle la convention par défaut à affecter à l’état 
            AffecterDerniereConventionCollectiveParDefaut(conventionCollective.idEtab);

            // The remaining agreements of the establishment are returned, already including any
            // new default.
            return RecupererConventionCollectiveDunEtablissementEnObjetBRIDATO(conventionCollective.idEtab);
        }

        /// <summary>
        /// Affecter la convention collective par défaut 
        /// </summary>
        /// <param name="idEtab"> ID de l'établissement </param>
        private void AffecterDerniereConventionCollectiveParDefaut(int idEtab)
        {
            List<BRIDATOEnrConvention_collective> cc = this.tableConventionCollective.RecupererParEtablissement(idEtab).ToList();
            
            // A default is set only when exactly one agreement remains. With zero or several
            // remaining, nothing changes, and the establishment can be left without a default.
            if(cc.Count == 1)
            {
                BRIDATOEnrConvention_collective convCol = cc[0];
                // An agreement that is already the default is not saved again.
                if(!convCol.bDefaut)
                {
                    convCol.bDefaut = true;
                    tableConventionCollective.SauvegardeEnregistrement(convCol);
                    AffecterConvColContrat(convCol);

                }
            }

        }

        /// <summary>
        /// Remplace le code / paramètre conventionels par des chaines vides dans les contrats et les regroupe dans une liste qui est enregistée via tableContrat
        /// </summary>
        /// <param name="conventionCollective"> Convention collective </param>
        private void SupprimerCcnContratsAffectes(BRIDATOEnrConvention_collective conventionCollective)
        {
            List<BRIDATOEnrContrat> contratsModifies = new List<BRIDATOEnrContrat>();
            // Matching here uses the same code and parameter code rule as the reassignment.
            foreach (BRIDATOEnrContrat ctt in this.tableContrat.RecupererParEtablissement(conventionCollective.idEtab))
            {
                if (conventionCollective.sCode == ctt.sConvCol && conventionCollective.sPcCode == ctt.sPcCode)
                {
                    // The fields are set to empty strings rather than null.
                    ctt.sConvCol = "";
                    ctt.sPcCode = "";
                    // on met la convention sélectionnée que on a modifié / supprimé / créé dans les contrats liés à ces conventions collectives
                    contratsModifies.Add(ctt);
                }
            }

            if (contratsModifies.Count > 0)
            {
                this.tableContrat.SauvegardeEnregistrements(contratsModifies.ToArray());
            }
        }
        #endregion

        /// <summary>
        /// Retourne toutes les conventions collectives régle (par témplate)
        /// </summary>
        /// <returns>Les conventions collectives régles</returns>
        internal BRIDATOEnrConv_col_regle[] RecupererConvColRegles()
        {
            return tableConvColRegle.RecupererTous();
        }

        /// <summary>
        /// Retourne les conventions collectives régle (par témplate) selon les paramètres conventionnels
        /// </summary>
        /// <param name="pcCodes">Paramètres conventionnels</param>
        /// <returns>Les conventions collectives régles</returns>
        internal BRIDATOEnrConv_col_regle[] RecupererConvColReglesSelonParamConv(string[] pcCodes)
        {
            return tableConvColRegle.RecupererParParametre_conventionnels(pcCodes);
        }

        #region Cohérence convention collective par défaut

        /// <summary>
        /// Retire l'indicateur par défaut des autres conventions collectives de l'établissement lorsque la convention collective est par défaut.
        /// Les conventions modifiées sont sauvegardées par la table Convention_collective.
        /// </summary>
        /// <param name="conventionCollective"> Convention collective </param>
        private void ControlerConvColParDefaut(BRIDATOEnrConvention_collective conventionCollective)
        {
            // This acts only when the saved agreement is the default. Clearing the flag does not
            // promote another agreement.
            if (conventionCollective.bDefaut)
            {
                List<BRIDATOEnrConvention_collective> ccs = RecupererConventionCollectiveDunEtablissement(conventionCollective.idEtab).ToList();
                var convsColEtabSansLaCourante = new List<BRIDATOEnrConvention_collective>();

                // On regarde toutes les conventions collectives par défaut de l'établissement
                foreach (BRIDATOEnrConvention_collective cc in ccs)
                {
                    // Si l'etablissement est le bon, cc par défaut, et pas la même que celle qu'on passe en paramètre 
                    if (cc.bDefaut && cc.idId != conventionCollective.idId)
                    {
                        // On l'enlève des convs par défaut
                        cc.bDefaut = false;
                        // A new agreement still has id 0, so every existing default of the
                        // establishment is cleared.
                        convsColEtabSansLaCourante.Add(cc);
                    }
                }
                // Applique les modifications
                if (convsColEtabSansLaCourante.Count > 0)
                {
                    tableConventionCollective.SauvegardeEnregistrements(convsColEtabSansLaCourante.ToArray());
                }
            }
        }
        #endregion

        #region Validations

        /// <summary>
        /// Vérifie si la CCN gere la Gestion du Public Fragile (compensations CP)
        /// </summary>
        /// <param name="codeCCN"> Convention Collective </param>
        /// <returns></returns>
        public bool VerifierGestionPublicFragileSelonCCN(string codeCCN)
        {
            // code CCN = CCN Spectacles
            List<string> listeCCN = new List<string>()
            {
               "0562" ,
               "1258" ,
               "2941"
            };

            // The comparison is exact, so the code must match in case and in its leading zeros.
            return listeCCN.Contains(codeCCN);
        }

        /// <summary>
        /// Vérifier que le dossier à des règles de rappels de congés payés associé à la convention collective sélectionnée
        /// </summary>
        /// <param name="codeCCN"> Code Convention collective à vérifier </param>
        public bool VerifierGestionRappelCpSelonCCN(string codeCCN, int idEtab)
        {
            // Only parameter codes of agreements of this establishment with this code are kept.
            // The result can be empty.
            string[] pcCodes = tableConventionCollective.RecupererParEtablissement(idEtab).Where(c => c.sCode == codeCCN).Select(s => s.sPcCode).ToArray();
            if (pcCodes == null)
            {
                return false;
            }
            //Recuperer les rappels de CP des templates
            var filtre = new BRIDATOEnrRegle() { iFamille = FAMILLE_REGLE_CP_CONV, iType = TYPE_REGLE_RAPPEL_CP };
            // This lists ids of templates whose family is the paid leave family and whose type is
            // recall.
            List<int> templatesRapelsCP = tableRegle.RecupererParFiltre(new BRIDATOEnrRegle[] { filtre }).Select(r => r.idId).ToList();
            // These are the template ids linked to the establishment's parameter codes.
            List<int> convColIdsRegles = RecupererConvColReglesSelonParamConv(pcCodes).Select(p => p.idReg).ToList();
            // The result is true as soon as one linked template is a paid leave recall template.
            return templatesRapelsCP.Any(v => convColIdsRegles.Contains(v));
        }

        /// <summary>
        /// Retourne dictionnaire de règles de majorations
        /// </summary>
        /// <param name="pcCodes">Paramètre conventionnels</param>
        /// <returns>Reglés de majorations</returns>
        public Dictionary<string, string> RecupererReglesMajoration(string[] pcCodes)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            BRIDATOEnrConv_col_regle[] conv_col_regles = RecupererConvColReglesSelonParamConv(pcCodes);
            // Without links, an empty dictionary is returned and the rule table is never queried.
            if (conv_col_regles.Length == 0)
            {
                return result;
            }
            // A null family reads as 0, so rules without a family are never treated as raise
            // rules.
            BRIDATOEnrRegle[] reglesDeLaConvention = tableRegle.RecupererParListeCles(conv_col_regles.Select(c => c.idReg).ToArray()).Where(r => r.iFamille.GetValueOrDefault() == FAMILLE_REGLE_MAJORATION).ToArray();
            if (reglesDeLaConvention.Length == 0)
            {
                return result;
            }
            foreach (var regle in reglesDeLaConvention)
            {
                // Only the first link of a rule is used. A rule linked to several parameter codes
                // is reported for one of them only.
                var paramConvCode = conv_col_regles.FirstOrDefault(c => c.idReg == regle.idId)?.sPcCode;
                if (!string.IsNullOrEmpty(paramConvCode))
                {
                    // TryAdd keeps the first label for each parameter code and ignores later raise
                    // rules of that code.
                    result.TryAdd(paramConvCode, regle.sLibelle);
                }
            }
            return result;
        }

        #endregion
    }
}
