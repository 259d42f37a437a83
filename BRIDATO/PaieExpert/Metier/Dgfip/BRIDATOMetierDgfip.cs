using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Commun;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.PaieExpert.Metier.NetEntreprises;
using BRIDATO.SQL;
using BRIDATO.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using BRIDATOEnrLigne_grille = BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrLigne_grille;
using BRIDATOTableLigne_grille = BRIDATO.PaieExpert.Gestion.Commun.BRIDATOTableLigne_grille;

namespace BRIDATO.PaieExpert.Metier.Dgfip
{
    /// <summary>
    /// Taux pour chaque salarié
    /// </summary>
    public class TauxPASCRM
    {
        /// <summary>
        /// When the NIR is filled in, matching uses only its first 13 characters, so a NIR shorter
        /// than 13 characters makes the import throw.
        /// </summary>
        public string NIR { get; set; }
        /// <summary>
        /// Used for matching only when the NIR is empty.
        /// </summary>
        public string MatriculeSal { get; set; }
        public double TauxImport { get; set; }
        /// <summary>
        /// Kept as a dashed date string; when empty, the import uses the date the rates were made
        /// available instead.
        /// </summary>
        public string DateEffet { get; set; }
    }

    /// <summary>
    /// Informations de tous les salariés pour le même SIRET + NIC.
    /// </summary>
    public class InfosDeclarationPAS
    {
        public string IdentifiantCrm { get; set; }
        public string SIREN { get; set; }
        public string NIC { get; set; }
        public List<TauxPASCRM> ListeTauxPAS{ get; set; }

        /// <summary>
        /// The list starts out empty, so a declaration with no rates simply skips the inner loop.
        /// </summary>
        public InfosDeclarationPAS()
        {
            ListeTauxPAS = new List<TauxPASCRM>();
        }
    }

    /// <summary>
    /// Classe réunissant les informations de la table taux_pas
    /// </summary>
    public class TauxPas
    {
        #region Propriétés

        /// <summary>
        /// Id du taux de PAS
        /// </summary>
        public int idId { get; set; }

        /// <summary>
        /// Date à laquelle le taux de prélèvement est communiqué par la direction générale des finances publiques.
        /// </summary>
        public DateTime? dDateCrm { get; set; }

        /// <summary>
        /// Taux de prélèvement à la source communiqué par la direction générale des finances publiques.
        /// </summary>
        public double rTauxImport { get; set; }

        /// <summary>
        /// Identifiant du déposant ou de l’organisme conventionné.
        /// </summary>
        public string sIdentifiantCrm { get; set; }

        /// <summary>
        /// Référence sur l'id du salarié
        /// </summary>
        public int idSal { get; set; }

        /// <summary>
        /// Date de fin du taux de PAS. Pour la mesure exceptionnelle face aux mensualités du prélèvement à la source.
        /// </summary>
        public DateTime? DateValidite { get; set; }
        #endregion

        #region Constructeurs
        public TauxPas()
        {

        }

        /// <summary>
        /// Constructeur à partir de l'enregistrement sur Taux de PAS
        /// </summary>
        public TauxPas(BRIDATOEnrTaux_pas enr)
        {
            // DateValidite is copied here but SetEnr does not write it back, so saving through
            // SetEnr leaves the stored end date unchanged.
            this.idId = enr.idId;
            // An empty date string becomes null rather than failing to parse.
            this.dDateCrm = (!string.IsNullOrEmpty(enr.dDateCrm)) ? BRIDATODate.DateChaineVersDateTime(enr.dDateCrm, BRIDATODate.Format.DATE_TIRET) : (DateTime?)null;
            this.rTauxImport = enr.rTauxImport;
            this.sIdentifiantCrm = enr.sIdentifiantCrm;
            this.idSal = enr.idSal;
            this.DateValidite = enr.DateValidite;
        }
        #endregion

        /// <summary>
        /// Affecte les valeurs de l'objet à l'enregistrement en paramètre.
        /// </summary>
        /// <param name="enr"></param>
        public void SetEnr(BRIDATOEnrTaux_pas enr)
        {
            enr.idId = this.idId;
            // A null date is stored as an empty string, which mirrors the null handling in the
            // constructor.
            enr.dDateCrm = (!dDateCrm.HasValue) ? string.Empty : BRIDATODate.DateTimeVersDateChaine(dDateCrm.Value, BRIDATODate.Format.DATE_TIRET);
            enr.rTauxImport = this.rTauxImport;
            enr.sIdentifiantCrm = this.sIdentifiantCrm;
            enr.idSal = this.idSal;
        }
    }
    public class BRIDATOMetierDgfip : BRIDATOMetierPaieExpert
    {
        #region Attributs privés
        private readonly BRIDATOTableTaux_pas tableTauxPas;
        private readonly BRIDATOTableContrat tableContrat;
        private readonly BRIDATOTableLigne_grille tableLigneGrille;
        private readonly Lazy<BRIDATOMetierAlerte> metierAlertes;
        #endregion


        /// <summary>
        /// The alert logic is built lazily, so it is only created once some site in a return file
        /// matches a site of the firm.
        /// </summary>
        public BRIDATOMetierDgfip(BRIDATOBddDiaClientCnx _cnx) : base(_cnx)
        {
            this.tableTauxPas = new BRIDATOTableTaux_pas(cnx);
            this.tableContrat = new BRIDATOTableContrat(cnx);
            this.tableLigneGrille = new BRIDATOTableLigne_grille(cnxCommun);
            this.metierAlertes = new Lazy<BRIDATOMetierAlerte>(() => new BRIDATOMetierAlerte(cnxDia), System.Threading.LazyThreadSafetyMode.ExecutionAndPublication);
        }
        /// <summary>
        /// Lit les taux PAS provenant de la DGFiP dans un CRM. Ces taux doivent correspondre aux établissements existant dans le dossier. Les taux de chaque salarié sont stockés dans la table taux_pas
        /// </summary>
        public void ImporterTauxPasPeriodeEnCours(string fichier)
        {
            // Uses the current pay period as the date the rates were made available.
            ImporterTauxPasDateMiseADisposition(fichier, RecupererPeriodePaie());
        }

        internal void ImporterTauxPasDateMiseADisposition(string fichier, DateTime dateMiseADispo)
        {
            string nature = GestionNE.ObtenirNatureFichierCRM(fichier);
            // Only return files of nature "94" carry withholding rates; any other nature is
            // rejected before any data is read.
            if (nature != "94"){
                string messageErreur = $"Impossible d'importer le fichier spécifié \"{fichier}\", car il ne s'agit pas d'un CRM 94.";
                throw new Exception(messageErreur);
            }

            IBilanDsn lecteurCrm = GestionNE.InstancierClasseLectureCRM(fichier);
            
            var listeContrat = tableContrat.RecupererTous();
            var listeTaux = tableTauxPas.RecupererTous();
            var metierEtablissement = new BRIDATOMetierEtablissement(cnxDia);
            var dateMiseADispoStr = BRIDATODate.DateTimeVersDateChaine(dateMiseADispo, BRIDATODate.Format.DATE_TIRET);
            var etabs = metierEtablissement.RecupererEtablissementsEnObjetBRIDATO(true);
            var tauxDataInCRMs = lecteurCrm.ObtenirTauxPASDepuisFichier();
            // Counts down once per declaration whose SIREN and NIC match a site; if it never
            // moves, no site matched.
            var infoNotSetCntn = tauxDataInCRMs.Count;
            List<BRIDATOEnrTaux_pas> tauxCree = new List<BRIDATOEnrTaux_pas>();

            // La boucle ci-dessous pour les établissements contenus dans le CRM : on notifie une erreur si le SIREN + NIC ne sont pas trouvés dans le dossier
            foreach (var declaration in tauxDataInCRMs)
            {
                BRIDATOEtablissement etabDecl = etabs.FirstOrDefault(e => e.sNic == declaration.NIC && e.sSiren == declaration.SIREN);
                if (etabDecl != null)
                {
                    infoNotSetCntn--;

                    var contratsPourEtablissement = listeContrat.Where(c => c.oEtablissement.idId == etabDecl.idId);

                    // boucle interne pour les NIR et taux de chaque salarié
                    // il faut récupérer le contrat du salarié (avec le nir égal pour les 13 premiers caractères)
                    foreach (var tauxPAS in declaration.ListeTauxPAS)
                    {

                        // If the NIR is 13 characters or longer, its first 13 characters are
                        // compared, so contracts whose NIR differs only after that point are
                        // treated as the same employee. A rate with no NIR falls back to the
                        // employee number. A rate with no matching contract is skipped without any
                        // error.
                        var contrat = !string.IsNullOrEmpty(tauxPAS.NIR) ?
                            contratsPourEtablissement.FirstOrDefault(c => 
                                !string.IsNullOrEmpty(c?.oSalarie?.sNir) && 
                                c.oSalarie.sNir.Length >= 13 && 
                                c.oSalarie.sNir.Substring(0, 13) == tauxPAS.NIR.Substring(0, 13)) :
                            contratsPourEtablissement.FirstOrDefault(c => c.oSalarie.sMatricule == tauxPAS.MatriculeSal);

                        if (contrat != null)
                        {
                            // On fait non seulement la prise en compte de la DateMiseADispo (saisie par l'utilisateur dans import) mais aussi la date d'effet, car la table Taux_PAS
                            // n'a pas d'id, mais seulement idSal et date. Il faut distinguer aussi la date d'effet du taux (si le taux est modifié courant la période contenue par la date de mise à disposition)
                            string datePriseEnCompte = string.IsNullOrEmpty(tauxPAS.DateEffet) ? dateMiseADispoStr : tauxPAS.DateEffet;
                            
                            // The stored rates list is read once before the loop, so rows created
                            // during this import are found only through tauxCree. Without that
                            // second search, a second declaration for the same employee and date
                            // would insert a duplicate instead of updating the first row.
                            var tauxExistant = listeTaux.FirstOrDefault(tp =>
                                tp.idSal == contrat.oSalarie.idId &&
                                tp.dDateCrm == datePriseEnCompte) ??
                                // il faut aussi parcourir la liste des taux ajoutée auparavant, car si on fait deux CRMs on additionne les taux du même salarié
                                // dans le dictionnaire qui va après TauxPasSalSelonMois (On renvoi deux taux avec la même clé : et c'est le dernier taux qui est pris en compte)
                                tauxCree.FirstOrDefault(tp =>
                                tp.idSal == contrat.oSalarie.idId &&
                                    tp.dDateCrm == datePriseEnCompte);


                            bool creation = false;

                            if (tauxExistant != null)
                            {
                                // The last rate read for an employee and date wins, and it also
                                // takes the last return file identifier.
                                tauxExistant.rTauxImport = tauxPAS.TauxImport;
                                tauxExistant.sIdentifiantCrm = declaration.IdentifiantCrm;
                                
                            }
                            else {
                                creation = true;
                                tauxExistant = new BRIDATOEnrTaux_pas()
                                {
                                    dDateCrm = datePriseEnCompte,
                                    idId = 0,
                                    idSal = contrat.oSalarie.idId,
                                    rTauxImport = tauxPAS.TauxImport,
                                    sIdentifiantCrm = declaration.IdentifiantCrm,
                                };
                            }

                            // The saved record is the one added to tauxCree, so later lookups see
                            // whatever the save returns, such as the new id.
                            var enrTauxSauvegarde = tableTauxPas.SauvegardeEnregistrement(tauxExistant);

                            if (creation) {
                                tauxCree.Add(enrTauxSauvegarde);
                            }
                            
                        }
                    }

                    // Raised once for each matched site, even when none of its employees matched.
                    metierAlertes.Value.AjouterAlerteNouveauTauxPAS(etabDecl);
                }

            } // Fin de la boucle des entreprises

            // The import fails only when no site matched at all; if some sites match, the others
            // are silently ignored.
            if (infoNotSetCntn == tauxDataInCRMs.Count)
            {
                throw new BRIDATOException("Import de taux PAS : Aucun SIRET correspondant dans le dossier");
            }
        }

        /// <summary>
        /// Récupère les taux de PAS d'un établissement
        /// </summary>
        /// <param name="idEtab"></param>
        /// <returns></returns>
        public TauxPas[] RecupererTauxPasSelonEtab(int idEtab)
        {
            return RecupererEnrTauxPasSelonEtab(idEtab).Select( tp => new TauxPas (tp)).ToArray();
        }

        /// <summary>
        /// Récupère les enregistrements sur les taux de PAS d'un établissement
        /// </summary>
        /// <param name="idEtab"></param>
        /// <returns></returns>
        internal IEnumerable<BRIDATOEnrTaux_pas> RecupererEnrTauxPasSelonEtab(int idEtab)
        {
            // An employee with several contracts at the site is counted once.
            var salIds = tableContrat.RecupererParEtablissement(idEtab).Select(c => c.oSalarie.idId).Distinct();
            return this.tableTauxPas.RecupererParSalaries(salIds);
        }

        /// <summary>
        /// Récupère les taux de PAS d'un salarié
        /// </summary>
        /// <param name="idSal"></param>
        /// <returns></returns>
        public TauxPas[] RecupererTauxPasSelonSalarie(int idSal)
        {
            return this.tableTauxPas.RecupererParSalarie(idSal).Select(tp => new TauxPas(tp)).ToArray();
        }

        /// <summary>
        /// The mainland scale always comes first. Each overseas postal prefix found among the
        /// site's employees adds its own scale, and the list is not deduplicated. For example, two
        /// distinct prefixes that both map to the same overseas group add that scale twice.
        /// </summary>
        public BRIDATOEnrLigne_grille[][] RecupererBaremeDGFIP(int idEtab)
        {
            //#PAS_FRANCE_METR
            List<BRIDATOEnrLigne_grille[]> grilles = new List<BRIDATOEnrLigne_grille[]>() { RecupererLigneGrille("#PAS_FRANCE_METR") } ;
            // The first three characters of the postal code identify the overseas department, so a
            // postal code shorter than 3 characters would throw.
            var codeP = tableContrat.RecupererParEtablissement(idEtab).Where(c => !string.IsNullOrEmpty(c.oSalarie?.sCodePostal)).Select(c => c.oSalarie.sCodePostal.Substring(0, 3)).Distinct();

            foreach (var codeBarre in codeP)
            {
                if (codeBarre == ((int)BRIDATOEnrSalarie.CodePostalHorsFranceMetro.Martinique).ToString("d") ||
                    codeBarre == ((int)BRIDATOEnrSalarie.CodePostalHorsFranceMetro.Guadeloupe).ToString("d") ||
                    codeBarre == ((int)BRIDATOEnrSalarie.CodePostalHorsFranceMetro.LaReunion).ToString("d"))
                {
                    //#PAS_GUA_MAR_REU
                    grilles.Add(RecupererLigneGrille("#PAS_GUA_MAR_REU"));

                }
                else if (codeBarre == ((int)BRIDATOEnrSalarie.CodePostalHorsFranceMetro.Guyane).ToString("d") || 
                        codeBarre == ((int)BRIDATOEnrSalarie.CodePostalHorsFranceMetro.Mayotte).ToString("d"))
                {
                    // PAS_GUY_MAY
                    grilles.Add(RecupererLigneGrille("#PAS_GUY_MAY"));
                }
            }

            return grilles.ToArray();
        }

        private BRIDATOEnrLigne_grille[] RecupererLigneGrille(string filtreGriCode)
        {
            var enr = new BRIDATOEnrLigne_grille() { sGriCode = filtreGriCode };
            var lignesGdPerm = tableLigneGrille.RecupererParFiltre(enr);


            // Trouver la date la plus vieille sur laquelle tranche le taux - plus proche de la date de paie
            List<string> datesStr = lignesGdPerm.Where(lg => BRIDATODate.DateChaineVersDateTime(lg.dDate, BRIDATODate.Format.DATE_TIRET) <= RecupererPeriodePaie())
                                                .Select(lg => lg.dDate).Distinct().ToList();
            // Because only dates on or before the pay period are kept, this gives the latest scale
            // date that is not after the period. If no such date exists, Min throws on the empty
            // list.
            DateTime dateTimePlusProche = RecupererPeriodePaie() - datesStr.Min(x => (BRIDATODate.DateChaineVersDateTime(x, BRIDATODate.Format.DATE_TIRET) - RecupererPeriodePaie()).Duration());
            // Rows whose first value is "0" are dropped, and the rest are sorted numerically by
            // that value. Any value that is not an integer makes the sort throw.
            List<BRIDATOEnrLigne_grille> barems = lignesGdPerm.Where(lg => lg.sValE1 != "0" && lg.dDate == BRIDATODate.DateTimeVersDateChaine(dateTimePlusProche, BRIDATODate.Format.DATE_TIRET)).ToList();
            barems.Sort((x, y) => int.Parse(x.sValE1).CompareTo(int.Parse(y.sValE1)));

            return barems.ToArray();
        }
    }
}
