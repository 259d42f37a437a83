namespace BRIDATO.PaieExpert.Metier {
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using BRIDATO.PaieExpert.Gestion.Commun;
    using Bridato.UtilsDivers;
    using BRIDATO.Util;
    using BRIDATO.PaieExpert.Gestion.Dossier;
    using BRIDATO.PaieExpert.Metier.Entites;
    using BRIDATO.DiaClient.Metier;
    using BRIDATOEnrLigne_grille = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrLigne_grille;
    using BRIDATOEnrVariable = BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrVariable;
    
    
    /// <summary>
    /// Business layer for pay grids: it reads and deletes grids of the current file, saves a grid
    /// together with its lines, and checks whether an agreement code is linked to a grid whose
    /// sRefValE1 is the languages constant. Grid records go through the file connection, while the
    /// language check queries the shared reference tables on the common connection.
    /// </summary>
    public class BRIDATOMetierGrille : BRIDATOMetierPaieExpert {
        
        /// <summary>
        /// Grid table of the current file, used here for lookup, code generation, upsert and
        /// deletion.
        /// </summary>
        private readonly BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableGrille tableGrille;
        
        /// <summary>
        /// Line table of the current file; here it is only used to remove the lines of a grid
        /// before the grid itself is deleted.
        /// </summary>
        private readonly BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableLigne_grille tableLigneGrille;
        
        private readonly BRIDATO.PaieExpert.Metier.Grille.BRIDATOMetierLigne_Grille metierLigneGrille;
        
        /// <summary>
        /// Grid table in the shared reference database, queried by example record in
        /// VerifierGrilleLangue.
        /// </summary>
        private readonly BRIDATO.PaieExpert.Gestion.Commun.BRIDATOTableGrille tableGrilleCommun;
        
        /// <summary>
        /// Links between shared grids and agreement codes; VerifierGrilleLangue reads their sPcCode
        /// values.
        /// </summary>
        private readonly BRIDATO.PaieExpert.Gestion.Commun.BRIDATOTableGrille_conventionnelle tableGrilleConvCommun;
        
        /// <summary>
        /// Value matched against sRefValE1 to pick the shared grids that count as language grids.
        /// </summary>
        private const string GRILLE_REF_LANGUE = "LANGUES";
        
        /// <summary>
        /// Each table is bound to the connection of its scope: file tables to cnx, the line-grid
        /// business object to cnxDia, and shared tables to cnxCommun cast to the base connection
        /// type.
        /// </summary>
        public BRIDATOMetierGrille(BRIDATO.DiaClient.Metier.BRIDATOBddDiaClientCnx _cnx) : 
                base(_cnx) {
            this.tableGrille = new BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableGrille(this.cnx);
            this.tableLigneGrille = new BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableLigne_grille(this.cnx);
            this.metierLigneGrille = new BRIDATO.PaieExpert.Metier.Grille.BRIDATOMetierLigne_Grille(this.cnxDia);
            this.tableGrilleCommun = new BRIDATO.PaieExpert.Gestion.Commun.BRIDATOTableGrille(((BRIDATO.SQL.BRIDATOBddCnx)(this.cnxCommun)));
            this.tableGrilleConvCommun = new BRIDATO.PaieExpert.Gestion.Commun.BRIDATOTableGrille_conventionnelle(((BRIDATO.SQL.BRIDATOBddCnx)(this.cnxCommun)));
        }
        
        /// <summary>
        /// Returns whatever SelectUnEnregistrement yields for the code; Sauver and CreerCodeGrille
        /// treat a null result as meaning no grid has that code.
        /// </summary>
        public BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrGrille RecupererGrille(string code) {
            return this.tableGrille.SelectUnEnregistrement(code);
        }
        
        /// <summary>
        /// Runs two queries: shared grids whose sRefValE1 equals the languages constant give a list
        /// of grid codes, then the agreement links of those grids give agreement codes, and the
        /// result is whether pcCode is among them. The match is an exact, case-sensitive string
        /// comparison, so the result is false when no grid carries the constant.
        /// </summary>
        public bool VerifierGrilleLangue(string pcCode) {
            List<string> grillesCodes = this.tableGrilleCommun.RecupererParFiltre(new BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrGrille[] {
                        new BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrGrille {
                            sRefValE1 = GRILLE_REF_LANGUE}}).Select((grille) => grille.sCode).ToList();
            return this.tableGrilleConvCommun.RecupererParGrilles(grillesCodes).Select((grilleConv) => grilleConv.sPcCode).ToList().Contains(pcCode);
        }
        
        /// <summary>
        /// A grid with a null or empty code gets a generated one before saving, so the lines are
        /// never saved against a grid without a code. The grid is saved first, and the record
        /// returned by Sauver, not the one passed in, is handed to the line saving, whose string
        /// result is returned unchanged.
        /// </summary>
        public string SauvegarderGrilleEtLignesGrille(BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrGrille grille, BRIDATOEnrLigne_grille[] lignesGrille) {
            if (string.IsNullOrEmpty(grille.sCode)) {
                grille.sCode = this.CreerCodeGrille();
            }
            // Reassigning grille keeps the stored record, which on update is the database copy
            // with the new values applied.
            grille = this.Sauver(grille);
            return this.metierLigneGrille.SauvegarderLignesGrille(lignesGrille, grille);
        }
        
        /// <summary>
        /// Lines are removed before the grid, so no line is left pointing to a grid code that no
        /// longer exists.
        /// </summary>
        public void SupprimerGrille(string code) {
            this.tableLigneGrille.DeleteEnregistrementsParGrille(code);
            this.tableGrille.DeleteEnregistrement(code);
        }
        
        /// <summary>
        /// The code is built from the current number of grids plus one, moving up until no grid
        /// uses it. Example: 4 existing grids give "ANC5" when that code is free.
        /// </summary>
        private string CreerCodeGrille() {
            // The count is only a starting point when codes have gaps. Example: ANC1, ANC3 and
            // ANC4 exist, so the loop starts at ANC4, finds it taken, and returns ANC5.
            int numero = this.tableGrille.RecupererTous().Length + 1;
            while (this.tableGrille.SelectUnEnregistrement("ANC" + numero.ToString()) != null) {
                numero++;
            }
            return ("ANC" + numero.ToString());
        }
        
        /// <summary>
        /// Works as an upsert by code. With no stored record, the given one is inserted as it is.
        /// Otherwise only the listed fields are copied onto the stored record, so any field not
        /// copied keeps its stored value, and the saved stored record is returned.
        /// </summary>
        private BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrGrille Sauver(BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrGrille enr) {
            BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrGrille enrDB = this.tableGrille.SelectUnEnregistrement(enr.sCode);
            // S'il n'existe pas on l'insert
            if ((enrDB == null)) {
                return this.tableGrille.SauvegardeEnregistrement(enr);
            }
            // Sinon on le met à jour
            enrDB.bSortieBasePat = enr.bSortieBasePat;
            enrDB.bSortieBaseSal = enr.bSortieBaseSal;
            enrDB.bSortieMttPat = enr.bSortieMttPat;
            enrDB.bSortieMttSal = enr.bSortieMttSal;
            enrDB.bSortieTauxPat = enr.bSortieTauxPat;
            enrDB.bSortieTauxSal = enr.bSortieTauxSal;
            enrDB.idRefValE1 = enr.idRefValE1;
            enrDB.idRefValE2 = enr.idRefValE2;
            enrDB.iType = enr.iType;
            enrDB.iTypeSortie = enr.iTypeSortie;
            enrDB.sLib = enr.sLib;
            enrDB.sLibValE1 = enr.sLibValE1;
            enrDB.sLibValE2 = enr.sLibValE2;
            enrDB.sRefValE1 = enr.sRefValE1;
            enrDB.sRefValE2 = enr.sRefValE2;
            enrDB.sTypValE1 = enr.sTypValE1;
            enrDB.sTypValE2 = enr.sTypValE2;
            return this.tableGrille.SauvegardeEnregistrement(enrDB);
        }
    }
    
    /// <summary>
    /// Business layer for contingent overtime settings. It reads the rates and the yearly quota by
    /// establishment, falling back to the company record and then to agreement and legal variables.
    /// It also validates and saves these settings and checks entered working hours against the
    /// quota. Reading the settings goes through the Heures_contingentees table. The overtime check
    /// also uses bulletins, bulletin lines, contracts, and the effective and theoretical hours
    /// business objects.
    /// </summary>
    public class BRIDATOMetierHeuresContingentees : BRIDATOMetierPaieExpert {
        
        private readonly BRIDATOTableHeures_contingentees tableHCont;
        
        private readonly BRIDATOTableBulletin tableBulletin;
        
        private readonly BRIDATOTableLigne_bulletin tableLigneBulletin;
        
        private readonly BRIDATOMetierVariables metierVariables;
        
        private readonly BRIDATOMetierHeuresEffectives metierHrsEff;
        
        private readonly BRIDATOTableContrat tableContrat;
        
        private readonly BRIDATOMetierHeuresTheoriques metierHrsTheo;
        
        /// <summary>
        /// Selects which column pair of a variable feeds a band: band 1 uses the salary columns,
        /// band 2 the employer columns, and band 3 the salary rate only.
        /// </summary>
        private enum NumeroTranche {
            
            Tranche1,
            
            Tranche2,
            
            Tranche3,
        }
        
        /// <summary>
        /// Chooses between the rate column and the base column that holds the maximum hours of a
        /// band.
        /// </summary>
        private enum NomChamp {
            
            Taux,
            
            Maximum,
        }
        
        public BRIDATOMetierHeuresContingentees(BRIDATO.DiaClient.Metier.BRIDATOBddDiaClientCnx _cnx) : 
                base(_cnx) {
            this.tableHCont = new BRIDATOTableHeures_contingentees(this.cnx);
            this.tableBulletin = new BRIDATOTableBulletin(this.cnx);
            this.tableLigneBulletin = new BRIDATOTableLigne_bulletin(this.cnx);
            this.metierVariables = new BRIDATOMetierVariables(this.cnxDia);
            this.metierHrsEff = new BRIDATOMetierHeuresEffectives(this.cnxDia);
            this.tableContrat = new BRIDATOTableContrat(this.cnx);
            this.metierHrsTheo = new BRIDATOMetierHeuresTheoriques(this.cnxDia);
        }
        
        public void SupprimerHeuresContingenteesEtablissement(int etabId) {
            this.tableHCont.DeleteEnregistrementsParEtablissement(etabId);
        }
        
        /// <summary>
        /// With etabId 0 the company record is returned as the table gives it. Otherwise it returns
        /// the first record of the establishment, or a new empty record when the establishment has
        /// none, so a non-zero id never yields null from this method.
        /// </summary>
        public BRIDATOEnrHeures_contingentees RecupererHeuresContingenteesEtablissement(int etabId) {
            BRIDATOEnrHeures_contingentees retval = new BRIDATOEnrHeures_contingentees();
            if ((etabId != 0)) {
                // Récupération de l'établissement du contrat
                BRIDATOEnrHeures_contingentees[] heures = this.tableHCont.RecupererParEtablissement(etabId);
                // On a trouvé un enregistrement lié à l'établissement du contrat
                if (heures.Any()) {
                    return heures.FirstOrDefault();
                }
            }
            else {
                return this.tableHCont.RecupererEntreprise();
            }
            return retval;
        }
        
        /// <summary>
        /// Resolution order: the establishment record first, then the company record, each used
        /// only when at least one of its three overtime rates is set. A record holding only a quota
        /// or maximums is passed over. When neither qualifies, an entity is built from variables 41
        /// and 42 for the current pay period, taking agreement values first when pcCode is given
        /// and legal values otherwise.
        /// </summary>
        public BRIDATOHeuresContingentees RecupererHeuresContingenteesContratEnEntite(int etabId, string pcCode) {
            if ((etabId != 0)) {
                // Récupération de l'établissement du contrat
                BRIDATOEnrHeures_contingentees[] heures = this.tableHCont.RecupererParEtablissement(etabId);
                // On a trouvé un enregistrement lié à l'établissement du contrat
                if (heures.Any()) {
                    BRIDATOEnrHeures_contingentees heuresContingentees = heures.FirstOrDefault();
                    if (((heuresContingentees != null) 
                                && (heuresContingentees.rT1hsTaux.HasValue || heuresContingentees.rT2hsTaux.HasValue || heuresContingentees.rT3hsTaux.HasValue))) {
                        return new BRIDATOHeuresContingentees(heuresContingentees);
                    }
                }
            }
            // Récupération de l'établissement de l'entreprise
            BRIDATOEnrHeures_contingentees entreprise = this.tableHCont.RecupererEntreprise();
            if (((entreprise != null) 
                        && (entreprise.rT1hsTaux.HasValue || entreprise.rT2hsTaux.HasValue || entreprise.rT3hsTaux.HasValue))) {
                return new BRIDATOHeuresContingentees(entreprise);
            }
            // Récupération des valeurs légales et convetionnelles à la date de la période courante
            DateTime periode = this.RecupererPeriodePaie();
            BRIDATOVariableConv varHS = null;
            BRIDATOVariableConv varMAJ = null;
            if ((string.IsNullOrEmpty(pcCode) == false)) {
                BRIDATOVariableConv[] varHSMAJ = this.metierVariables.RecupererValeursConv(new int[] {
                            41,
                            42}, new string[] {
                            pcCode}, periode);
                varHS = varHSMAJ.FirstOrDefault((BRIDATOVariableConv c) => (c.Code == 41));
                varMAJ = varHSMAJ.FirstOrDefault((BRIDATOVariableConv c) => (c.Code == 42));
            }
            BRIDATOEnrVariable[] varHSMAJLEgal = this.metierVariables.RecupererValeursLegalesSurPeriode(new int[] {
                        41,
                        42}, periode);
            BRIDATOEnrVariable varHSLegal = varHSMAJLEgal.FirstOrDefault((BRIDATOEnrVariable v) => (v.iCode == 41));
            BRIDATOEnrVariable varMAJLegal = varHSMAJLEgal.FirstOrDefault((BRIDATOEnrVariable v) => (v.iCode == 42));
            // Création de l'entité à renvoyer
            return new BRIDATOHeuresContingentees() {
                    // Récupération de la première ligne du tauxTranche1 sinon la deuxième et sinon la dernière (cf validation des écrans)
                    rT1hsTaux = this.RecupererValeurConvOuLegalPourHS(NumeroTranche.Tranche1, NomChamp.Taux, varHS, varHSLegal), 
                    // Récupération de la deuxième ligne du tauxTranche2 sinon la deuxième et sinon la dernière (cf validation des écrans)
                    rT2hsTaux = this.RecupererValeurConvOuLegalPourHS(NumeroTranche.Tranche2, NomChamp.Taux, varHS, varHSLegal), 
                    // Récupération de la dernière tauxTranche3 sinon la deuxième et sinon la dernière (cf validation des écrans)
                    rT3hsTaux = this.RecupererValeurConvOuLegalPourHS(NumeroTranche.Tranche3, NomChamp.Taux, varMAJ, varMAJLegal), 
                    // Récupération de la première ligne du tauxTranche1 sinon la deuxième et sinon la dernière (cf validation des écrans)
                    rT1hsNbmax = this.RecupererValeurConvOuLegalPourHS(NumeroTranche.Tranche1, NomChamp.Maximum, varHS, varHSLegal), 
                    // Récupération de la deuxième ligne du tauxTranche2 sinon la deuxième et sinon la dernière (cf validation des écrans)
                    rT2hsNbmax = this.RecupererValeurConvOuLegalPourHS(NumeroTranche.Tranche2, NomChamp.Maximum, varHS, varHSLegal),};
        }
        
        /// <summary>
        /// Returns the agreement value when there is one, else the legal value, else null. Example:
        /// for the band 2 rate, TxPat null on the agreement and rTxPat 25 on the legal variable
        /// give 25. For band 3 with Maximum the agreement branch yields 0, which has a value, so
        /// the legal variable is not consulted.
        /// </summary>
        private double? RecupererValeurConvOuLegalPourHS(NumeroTranche tranche, NomChamp nomChamp, BRIDATOVariableConv varConv, BRIDATOEnrVariable varLegale) {
            double? val = null;
            // Calcul de val depuis la valeur conventionnelle
            if ((varConv != null)) {
                switch (tranche) {
                    case NumeroTranche.Tranche1:
                        val = ((nomChamp == NomChamp.Taux) ? varConv.TxSal : varConv.BaseSal);
                        break;
                    case NumeroTranche.Tranche2:
                        val = ((nomChamp == NomChamp.Taux) ? varConv.TxPat : varConv.BasePat);
                        break;
                    case NumeroTranche.Tranche3:
                        val = ((nomChamp == NomChamp.Taux) ? varConv.TxSal : 0);
                        break;
                }
            }
            // Calcul de val depuis la valeur légale
            if (((varLegale != null) 
                        && !val.HasValue)) {
                switch (tranche) {
                    case NumeroTranche.Tranche1:
                        val = ((nomChamp == NomChamp.Taux) ? varLegale.rTxSal : varLegale.rBaseSal);
                        break;
                    case NumeroTranche.Tranche2:
                        val = ((nomChamp == NomChamp.Taux) ? varLegale.rTxPat : varLegale.rBasePat);
                        break;
                    case NumeroTranche.Tranche3:
                        val = ((nomChamp == NomChamp.Taux) ? varLegale.rTxSal : 0);
                        break;
                }
            }
            return val;
        }
        
        /// <summary>
        /// Wraps every stored record of the file in an entity, establishment and company records
        /// alike; an empty table gives an empty array rather than null.
        /// </summary>
        public BRIDATOHeuresContingentees[] RecupererHeuresContingenteesDossierEnEntite() {
            BRIDATOEnrHeures_contingentees[] contingentees = this.tableHCont.RecupererTous();
            if (!contingentees.Any()) {
                return new BRIDATOHeuresContingentees[0];
            }
            return contingentees.Select((hc) => new BRIDATOHeuresContingentees(hc)).ToArray();
        }
        
        public BRIDATOEnrHeures_contingentees[] RecupererParEtablissementPlusEntreprise(int etabId) {
            return this.tableHCont.RecupererParEtablissementPlusEntreprise(etabId);
        }
        
        /// <summary>
        /// Sums rMt1 over the lines with idRub 9020 of every bulletin of the contract whose
        /// start-to-end span contains periode; bulletin dates are parsed from their strings.
        /// Example: two matching bulletins with such lines of 4 and 6 give 10, and a set with no
        /// matching lines sums to 0.
        /// </summary>
        public double RecupererCumulHrsSuppContingent(int contratId, DateTime periode) {
            // Recupérer les bulletins de l'année du contrat pour la période ou ils interviennent
            IEnumerable<BRIDATOEnrBulletin> bulletins = this.tableBulletin.RecupererParContrat(contratId).Where(
                    (b) => new Periode(BRIDATODate.DateChaineVersDateTime(b.dDateDeb), BRIDATODate.DateChaineVersDateTime(b.dDateFin)).Contenir(periode));
            if ((bulletins != null)) {
                // Récupération des lignes de bulletin
                return this.tableLigneBulletin.RecupererParBulletins(bulletins.Select((b) => b.idId)).Where((lb) => (lb.idRub == 9020)).Sum((h) => h.rMt1);
            }
            return 0;
        }
        
        /// <summary>
        /// Quota resolution: the first establishment record, then the company record, each used
        /// only when rContingent is set and non-zero. Next comes the rBasePat of agreement variable
        /// 9962 for the contract's agreement code, returned even when it is null. Last comes the
        /// rBasePat of legal variable 9962 at periode.
        /// </summary>
        public double? RecupererLimiteMaxHrsSuppContigent(BRIDATOEnrContrat contrat, DateTime periode) {
            BRIDATOEnrHeures_contingentees[] heures = this.tableHCont.RecupererParEtablissement(contrat.oEtablissement.idId);
            if (heures.Any()) {
                if (heures[0].rContingent.HasValue && (heures[0].rContingent != 0)) {
                    return heures[0].rContingent;
                }
            }
            // Heures contingentees de l'entreprises
            BRIDATOEnrHeures_contingentees entreprise = this.tableHCont.RecupererEntreprise();
            // A missing company record moves on to the next level.
            if ((entreprise != null) && entreprise.rContingent.HasValue && (entreprise.rContingent != 0)) {
                return entreprise.rContingent;
            }
            // Valeurs conventionnelles
            BRIDATOEnrVariable_conventionnelle varMAJConv = this.metierVariables.RecupererValeursConv(9962, contrat.sPcCode, periode);
            if ((varMAJConv != null)) {
                return varMAJConv.rBasePat;
            }
            // Récupération des valeurs légales à la date de la période courante
            BRIDATOEnrVariable varMAJLegale = this.metierVariables.RecupererValeursLegales(9962, periode);
            return varMAJLegale.rBasePat;
        }
        
        /// <summary>
        /// Returns an error for a contract that exceeds the quota without an overtime agreement,
        /// and a warning for a contract whose new hours cross the quota in the other cases. An
        /// empty list means no contract had a positive excess or the limits were respected.
        /// </summary>
        public List<BRIDATOMetierPaieExpert.Erreur> VerifierHeuresContingentees(BRIDATOEnrHeures_effectives[] heuresEff, DateTime dateDebut) {
            List<BRIDATOMetierPaieExpert.Erreur> erreurs = new List<BRIDATOMetierPaieExpert.Erreur>();
            
            if (heuresEff.Any()) {
                // On itere sur les contrats non sur les salariés
                foreach (var heuresContrat in heuresEff.GroupBy((h) => h.oContrat.idId).ToList()) {
                    // On additionne les heures de chaque saisie ducontrat
                    double heures = 0;
                    
                    double heuresDepass = 0;
                    
                    // Theoretical hours are loaded once per contract and serve as the reference
                    // for entries that have no stored counterpart.
                    BRIDATOEnrHeures_theorique[] hrsTheo = this.metierHrsTheo.RecupererHeuresTheoriques(heuresContrat.First().oContrat.idId, 0);
                    
                    foreach (var heure in heuresContrat) {
                        heures += heure.rHeures;
                        
                        double heuresEffLancement = 0;
                        
                        bool depass = false;
                        
                        // An entry with id 0 is new, and an entry whose id no longer resolves is
                        // handled the same way: its reference becomes the theoretical hours of its
                        // weekday instead of the previously stored value.
                        if (heure.idId != 0) {
                            BRIDATOEnrHeures_effectives hrsEff = this.metierHrsEff.RecupererHeuresEffective(heure.idId);
                            if (hrsEff != null) {
                                heuresEffLancement = hrsEff.rHeures;
                            }
                            else {
                                depass = true;
                            }
                        }
                        else {
                            depass = true;
                        }
                        
                        if (depass) {
                            // First throws when the theoretical schedule has no row for that
                            // weekday.
                            heuresEffLancement = hrsTheo.First((h) => (h.iJour == BRIDATODate.DateversJour(heure.Date))).rHeures;
                        }
                        
                        // The excess is the entered hours minus the reference, summed over the
                        // entries, and it can be negative. Example: 9 entered over a stored 7 adds
                        // 2, and 6 over a theoretical 7 subtracts 1, so the net excess is 1.
                        heuresDepass += heure.rHeures - heuresEffLancement;
                    }
                    
                    // Only a positive net increase triggers the quota checks.
                    if (heuresDepass > 0) {
                        // On calcule les heures supsup existantes
                        double hrsSupSupExistant = this.metierHrsEff.CalculerHeuresSuppStructMois(heuresContrat.Key, dateDebut) + this.metierHrsEff.CalculerHeuresSuppExceptMois(heuresContrat.Key, dateDebut);
                        
                        // On récupère les heures contingentees
                        BRIDATOEnrContrat contrat = this.tableContrat.RecupererParListeCles(new int[] {
                                    heuresContrat.Key}).FirstOrDefault();
                        
                        double? limiteMaxHrsSuppContigent = this.RecupererLimiteMaxHrsSuppContigent(contrat, dateDebut);
                        
                        // On verifie si l'établissement à un Accord pour les dépassements d'heures contingentees
                        bool accord = this.RecupererParEtablissementPlusEntreprise(contrat.oEtablissement.idId).Any((h) => h.bAccordDepass);
                        
                        // On calcule les heures contingentees du mois dernier
                        double cumulHrsSuppContingent = this.RecupererCumulHrsSuppContingent(contrat.idId, dateDebut.AddMonths( -1));
                        
                        // On verifie eventuellement les deux sommes
                        double model = (cumulHrsSuppContingent + hrsSupSupExistant);
                        
                        double modacm = (cumulHrsSuppContingent + heuresDepass);
                        
                        // Comparisons with a null limit are false in C#, so a missing quota
                        // produces neither message.
                        if ((!accord && (modacm > limiteMaxHrsSuppContigent))) {
                            erreurs.Add(new BRIDATOMetierPaieExpert.Erreur("<br> - " 
                                            + (contrat.sLibelleEmploi + (" du salarié " 
                                            + (contrat.oSalarie.sMatricule + (" " 
                                            + (contrat.oSalarie.NomAffichage + (" " 
                                            + (contrat.oSalarie.sPrenom + " .")))))))));
                        }
                        else {
                            // This branch is reached with an agreement, or without one when modacm
                            // is within the limit. The warning fires only when the new entries
                            // push the total past a limit that the existing hours had not yet
                            // passed.
                            if (((model <= limiteMaxHrsSuppContigent) 
                                        && (modacm > limiteMaxHrsSuppContigent))) {
                                erreurs.Add(new BRIDATOMetierPaieExpert.Erreur(BRIDATOMetierPaieExpert.TypeErreur.avertissement, ("<br> - " 
                                                + (contrat.sLibelleEmploi + (" du salarié " 
                                                + (contrat.oSalarie.sMatricule + (" " 
                                                + (contrat.oSalarie.NomAffichage + (" " 
                                                + (contrat.oSalarie.sPrenom + " ."))))))))));
                            }
                        }
                    }
                }
            }
            
            return erreurs;
        }
        
        /// <summary>
        /// Validation runs first and throws on a rate below 10, so nothing is saved in that case;
        /// otherwise the first record returned by the table save is returned.
        /// </summary>
        public BRIDATOEnrHeures_contingentees SauvegarderHeuresContingentees(BRIDATOHeuresContingentees heures) {
            this.VerifierHeuresContingentees(heures);
            return this.tableHCont.Sauvegarder(new BRIDATOHeuresContingentees[] {
                            heures}).FirstOrDefault();
        }
        
        /// <summary>
        /// Each rate must be at least 10. A null rate passes, because a lifted comparison with null
        /// is false. The first failing rate raises the exception, so the rates after it are not
        /// checked.
        /// </summary>
        public void VerifierHeuresContingentees(BRIDATOHeuresContingentees heures) {
            if ((heures.rT1hsTaux < 10)) {
                throw new BRIDATOException("Le taux tranche 1 saisi ne peut être inférieur à 10 %.");
            }
            if ((heures.rT2hsTaux < 10)) {
                throw new BRIDATOException("Le taux tranche 2 saisi ne peut être inférieur à 10 %.");
            }
            if ((heures.rT3hsTaux < 10)) {
                throw new BRIDATOException("Le taux tranche 3 saisi ne peut être inférieur à 10 %.");
            }
            if ((heures.rT1hcTaux < 10)) {
                throw new BRIDATOException("Le taux tranche 1/10 saisi ne peut être inférieur à 10 %.");
            }
            if ((heures.rT2hcTaux < 10)) {
                throw new BRIDATOException("Le taux tranche >1/10 saisi ne peut être inférieur à 10 %.");
            }
        }
    }
}
