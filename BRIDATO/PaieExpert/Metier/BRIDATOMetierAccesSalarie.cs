/*
 * Manages i-Salarié web access for the employees of a payroll file, and supplies payslip data and
 * documents to i-document. getiSalarieGestion reads all contracts and the web users of the current
 * address, keeps one contract per salarie, and sorts them per établissement into statuses that say
 * whether access is on and whether it should change. activeEmploye, desactiveEmploye and
 * modifieEmailEmploye then add or remove the ISALARIE option on the web user linked to the current
 * address, or change an email. Contracts and salaries are read through cnx, while web users,
 * options and GED documents go through cnxDia, whose adresseEnCours scopes those lookups. The GED
 * methods find the latest payslip of a contract, list documents to distribute that carry a
 * CTTRALLEVO value, and group such documents by contract.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRIDATO.DiaClient.Gestion;
using BRIDATO.DiaClient.Gestion.Connexion;
using BRIDATO.DiaClient.Gestion.Connexion.Enum;
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.SQL;
using BRIDATO.Util;

namespace BRIDATO.PaieExpert.Metier
{
    /// <summary>
    /// Gestion des comptes iSalarié
    /// </summary>
    public class BRIDATOMetierAccesSalarie : BRIDATOMetierPaieExpert
    {
        /// <summary>
        /// Built once in the constructor on the payroll connection cnx, and shared by
        /// getiSalarieGestion and documentsByActivite, which both start from every contract it
        /// returns.
        /// </summary>
        private readonly BRIDATOTableContrat tableContrat;

        #region ENUMERATION

        /// <summary>
        /// Coarse access state derived from a statutEmploye by GestionEmploye.getEtat: only two
        /// values, access on or access off.
        /// </summary>
        public enum etatEmploye
        {
            /// <summary>
            /// Les employés avec les accés activés
            /// </summary>
            [System.ComponentModel.Description("Accès activés")]
            ACTIFS,

            /// <summary>
            /// Les employés avec les accés non activés
            /// </summary>
            [System.ComponentModel.Description("Accès non activés")]
            INACTIFS,
        }

        /// <summary>
        /// Etat employe
        /// </summary>
        public enum statutEmploye
        {
            /// <summary>
            /// Les employés avec isalarié activé
            /// </summary>
            [System.ComponentModel.Description("Présents")]
            PRESENTS = 0,

            /// <summary>
            /// Les employés avec isalarié activé et qui doivent être désactivés
            /// </summary>
            [System.ComponentModel.Description("Sortis")]
            DESACTIVABLES = 1,

            /// <summary>
            /// Les employés avec isalarié désactivé et qui doivent être activés
            /// </summary>
            [System.ComponentModel.Description("Activables")]
            ACTIVABLES = 2,

            /// <summary>
            /// Les doublons
            /// </summary>
            [System.ComponentModel.Description("Doublons")]
            DOUBLONS = 3,

            /// <summary>
            /// Les employés sans email
            /// </summary>
            [System.ComponentModel.Description("Sans Email")]
            SANSEMAIL = 4,

            /// <summary>
            /// Les sortis
            /// </summary>
            [System.ComponentModel.Description("Sortis")]
            SORTIS = 5
        }

        #endregion

        #region CLASSES

        /// <summary>
        /// Résultat de la gestion : les établissements et leurs employés
        /// </summary>
        public class Gestion
        {
            /// <summary>
            /// One entry per établissement group built by getiSalarieGestion, in the order the
            /// grouping yields them.
            /// </summary>
            public List<GestionEtablissement> etablissements;

            public Gestion()
            {
                if (etablissements == null)
                {
                    etablissements = new List<GestionEtablissement>();
                }
            }
        }

        /// <summary>
        /// Un employé (son contrat) et son statut
        /// </summary>
        public class GestionEmploye
        {
            public BRIDATOEnrContrat contrat;
            /// <summary>
            /// Set once at construction by getiSalarieGestion from the email, option and exit-date
            /// checks there.
            /// </summary>
            public statutEmploye statut;

            public GestionEmploye(BRIDATOEnrContrat contrat, statutEmploye statut)
            {
                this.contrat = contrat;
                this.statut = statut;
            }

            /// <summary>
            /// Etat des accès selon le statut
            /// </summary>
            /// <param name="statut"></param>
            /// <returns></returns>
            public etatEmploye getEtat(statutEmploye statut)
            {
                // Maps the statut passed as argument, not the statut field. PRESENTS and
                // DESACTIVABLES both still hold the ISALARIE option, so they map to ACTIFS; every
                // other status maps to INACTIFS.
                switch (statut)
                {
                    case statutEmploye.ACTIVABLES:
                    case statutEmploye.DOUBLONS:
                    case statutEmploye.SANSEMAIL:
                    case statutEmploye.SORTIS:
                        return etatEmploye.INACTIFS;
                    default:
                        return etatEmploye.ACTIFS;
                }
            }
        }

        /// <summary>
        /// Un établissement et ses employés
        /// </summary>
        public class GestionEtablissement
        {
            public BRIDATOEnrEtablissement etablissement;
            /// <summary>
            /// Filled by getiSalarieGestion with exactly one GestionEmploye for each deduplicated
            /// contract of this établissement.
            /// </summary>
            public List<GestionEmploye> employes;

            public GestionEtablissement(BRIDATOEnrEtablissement etablissement)
            {
                this.etablissement = etablissement;
                if (employes == null)
                {
                    employes = new List<GestionEmploye>();
                }
            }
        }

        #endregion

        public BRIDATOMetierAccesSalarie(BRIDATOBddDiaClientCnx _cnx) : base(_cnx)
        {
            // The table is bound to cnx, the payroll connection, whereas web-user tables below are
            // created on cnxDia.
            this.tableContrat = new BRIDATOTableContrat(cnx);
        }

        #region GESTION

        /// <summary>
        /// Builds the access overview for the current address. It returns one GestionEtablissement
        /// per établissement found among the deduplicated contracts, with every kept contract
        /// classified once. An établissement with no contracts never appears, and with no contracts
        /// at all the result holds an empty list.
        /// </summary>
        public Gestion getiSalarieGestion()
        {
            // --- LES UTILISATEURS AVEC LEURS OPTIONS ACTIVEES
            BRIDATOMetierIAdmin metierIAdmin = new BRIDATOMetierIAdmin(cnxDia);
            // -> Recuperer tous les contrats en base
            List<BRIDATOEnrContrat> contrats = this.tableContrat.RecupererTous().ToList();
            // -> Recuperer tous les utilisateurs du droit web (onglet geston)
            BRIDATOEnrWebuser_isuite[] users = metierIAdmin.RecupererUtilisateurs(cnxDia.adresseEnCours).ToArray();

            // --- ON CLASSE LES EMPLOYES EN PREMIER LIEU PAR ETABLISSEMENT
            // -> On enleve les doublons d'un salarie ( garde que le dernier contrat sans date de fin ou avec date de fin la plus recente )
            contrats = contrats.GroupBy(T => T.oSalarie)
                .Select(o => o.OrderByDescending(T => string.IsNullOrEmpty(T.dDateSortie)).ThenByDescending(T => T.dDateSortie).FirstOrDefault())
                .ToList();

            // -> Groupby par etablissement
            IEnumerable<IGrouping<BRIDATOEnrEtablissement, BRIDATOEnrContrat>> etablissementsGroup = contrats.GroupBy(T => T.oEtablissement);

            // -------- ON PREPARE LE RESULTAT
            Gestion result = new Gestion();

            // Each group key is the établissement object of its contracts, so grouping relies on
            // that object's equality.
            foreach (IGrouping<BRIDATOEnrEtablissement, BRIDATOEnrContrat> etablissementsGroupItem in etablissementsGroup)
            {
                GestionEtablissement etablissement = new GestionEtablissement(etablissementsGroupItem.Key);

                // Par email des employés
                IEnumerable<IGrouping<string, BRIDATOEnrContrat>> contratsGroupPersonne = etablissementsGroupItem.GroupBy(T => T.oSalarie.sEmail.Trim().ToLower());
                foreach (IGrouping<string, BRIDATOEnrContrat> item in contratsGroupPersonne)
                {
                    // An empty key means the salaries have no email. They cannot receive access,
                    // so they are only split into SANSEMAIL when still employed, or SORTIS when
                    // their exit date has passed.
                    if (string.IsNullOrEmpty(item.Key))
                    {
                        // on affecte que si le salarie n'est pas sorti depuis moins d'une semaine
                        item.ToArray().Select(T =>
                        {
                            // An exit date equal to today still counts as employed, because the
                            // comparison is >= DateTime.Today.
                            if (string.IsNullOrEmpty(T.dDateSortie) || (BRIDATODate.DateChaineVersDateTime(T.dDateSortie, BRIDATODate.Format.JMA_OU_VIDE) >= DateTime.Today))
                            {
                                etablissement.employes.Add(new GestionEmploye(T, statutEmploye.SANSEMAIL));
                            }
                            else
                            {
                                etablissement.employes.Add(new GestionEmploye(T, statutEmploye.SORTIS));
                            }

                        return T;
                        }).ToArray();
                        continue;
                    }

                    //( plusieurs contrats sous un email )
                    if (item.Count() > 1)
                    {
                        // Several salaries sharing one email after per-salarie deduplication
                        // cannot each own a web account, so all of them are marked DOUBLONS, and
                        // the option check below is skipped.
                        etablissement.employes.AddRange(item.Select(T => new GestionEmploye(T, statutEmploye.DOUBLONS)).ToList());
                        continue;
                    }

                    // Un seul contrat sous cet email
                    BRIDATOEnrContrat contrat = item.FirstOrDefault();

                    // -> On regarde si il y a l'option et si la personne est inactive
                    if (users.Where(T => (T.sEmail.Trim().Equals(contrat.oSalarie.sEmail.Trim(), StringComparison.InvariantCultureIgnoreCase)) && T.Options.Contains((int)BRIDATOEnumOptionWeb.ISALARIE)).Any())
                    {
                        if (string.IsNullOrEmpty(contrat.dDateSortie) || (BRIDATODate.DateChaineVersDateTime(contrat.dDateSortie, BRIDATODate.Format.JMA_OU_VIDE) >= DateTime.Today))
                        {
                            // Option on and still employed: access is correct as it is.
                            etablissement.employes.Add(new GestionEmploye(contrat, statutEmploye.PRESENTS));                            
                        }
                        else
                        {
                            // Option on but exit date before today: access should be removed.
                            etablissement.employes.Add(new GestionEmploye(contrat, statutEmploye.DESACTIVABLES));
                        }
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(contrat.dDateSortie) || (BRIDATODate.DateChaineVersDateTime(contrat.dDateSortie, BRIDATODate.Format.JMA_OU_VIDE) >= DateTime.Today))
                        {
                            // Option off and still employed: access can be granted.
                            etablissement.employes.Add(new GestionEmploye(contrat, statutEmploye.ACTIVABLES));
                        }
                        else
                        {
                            // Option off and already gone: nothing to do, shown as SORTIS.
                            etablissement.employes.Add(new GestionEmploye(contrat, statutEmploye.SORTIS));
                        }
                    }
                }

                result.etablissements.Add(etablissement);
            }

            return result;
        }



        /// <summary>
        /// Active l'accés iSalarié 
        /// </summary>
        /// <param name="enr"></param>
        public void activeEmploye(BRIDATOEnrWebuser_isuite enr)
        {
            // The address must pass BRIDATOChaine.isValidEmail before any write; otherwise a
            // BRIDATOException with a user-facing message is thrown.
            if (!BRIDATOChaine.isValidEmail(enr.sEmail))
            {
                throw new BRIDATOException("Veuillez saisir un email valide pour activer l'accès i-Salarié à cet employé.");
            }

            BRIDATOTableWebuser_isuite tableUser = new BRIDATOTableWebuser_isuite(cnxDia);
            BRIDATOTableWebuser_adresse tableUserAdr = new BRIDATOTableWebuser_adresse(cnxDia);

            BRIDATOEnrWebuser_adresse userAdr;
            // The email decides whether an existing web user is reused or a new one is created, so
            // one address maps to at most one web account here.
            BRIDATOEnrWebuser_isuite enrExistant = tableUser.RecupererUtilisateur(enr.sEmail);

            BRIDATOMetierIAdmin metierAdmin = new BRIDATOMetierIAdmin(cnxDia);
            BRIDATOMetierEmail metierEmail = new BRIDATOMetierEmail(cnxDia);

            // --- Valorisation de l'utilisateur
            if (enrExistant != null)
            {
                // -> Mettre a jour les infos si elles ont [depuis] changées
                if (enr.sNom != enrExistant.sNom || enr.sPrenom != enrExistant.sPrenom)
                {
                    // Only name fields are copied from the incoming record; the stored user keeps
                    // its other values and its existing hash.
                    enrExistant.sNom = enr.sNom;
                    enrExistant.sPrenom = enr.sPrenom;
                    tableUser.SauvegardeEnregistrement(enrExistant);
                }

                // A web user can be linked to several addresses; this fetches the link for the
                // current address and creates it when missing.
                userAdr = tableUserAdr.RecupererLiaisonUtilisateur(enrExistant, this.cnxDia.adresseEnCours);
                if (userAdr == null)
                {
                    userAdr = new BRIDATOEnrWebuser_adresse() { idAdr = this.cnxDia.adresseEnCours.idId, oWebuser_isuite = enrExistant };
                    tableUserAdr.SauvegardeEnregistrement(userAdr);
                }
                else
                {
                    userAdr.oWebuser_isuite = enrExistant;
                    // Options are reloaded for the current address so that adding ISALARIE below
                    // keeps the options the user already has there.
                    userAdr.oWebuser_isuite.Options = tableUser.RecupererOptions(enrExistant, cnxDia.adresseEnCours);
                }

                // From here on enr is the stored record, so the email merge and the recipient use
                // the persisted user rather than the caller's copy.
                enr = enrExistant;

                // -> Le modèle email et l'envoi
                metierEmail.RecupererModeleEmail(BRIDATOEnumModeleEmail.ENVOI_DES_CODES_ISUITE);                
            }
            else
            {
                // A new user is attached to the current address and given a hash derived from a
                // random 16-character string before its first save. The link record is saved only
                // after the user, because it refers to the saved user.
                enr.idAdr = this.cnxDia.adresseEnCours.idId;
                enr.sHash = BRIDATOCryptographie.GenererHash(BRIDATOChaine.genereChaineAlleatoire(16), Secu.VersionHash.MD5);
                tableUser.SauvegardeEnregistrement(enr);
                userAdr = new BRIDATOEnrWebuser_adresse() { idAdr = this.cnxDia.adresseEnCours.idId, oWebuser_isuite = enr };
                tableUserAdr.SauvegardeEnregistrement(userAdr);
                
                // -> Le modèle email
                metierEmail.RecupererModeleEmail(BRIDATOEnumModeleEmail.ENVOI_DES_CODES_ISUITE_COMPTE_CREE);
            }

            // --- Affectation Iuite
            List<int> liaisonSelectionnes;
            // Options can be null, for example for a user created just above, so the list then
            // starts empty. Either way ISALARIE is added to the options kept for this address.
            if (userAdr.oWebuser_isuite.Options != null)
            {
                liaisonSelectionnes = new List<int>(userAdr.oWebuser_isuite.Options);
                liaisonSelectionnes.Add((int)BRIDATOEnumOptionWeb.ISALARIE);
            }
            else
            {
                liaisonSelectionnes = new List<int>();
                liaisonSelectionnes.Add((int)BRIDATOEnumOptionWeb.ISALARIE);
            }

            // The full option list for this user and address is passed, not just the new option,
            // so it must include every option that should remain.
            metierAdmin.sauvegardeAffectationsWebUserAdresse(userAdr, liaisonSelectionnes);

            // --- Envoi e-mail
            metierEmail.FusionnerEmail(enr, this.cnxDia.adresseEnCours, null, null);
            // The email goes only to the web user's own address, after merging the template with
            // the user and the current address.
            metierEmail.PreparerEtEnvoyerEmail(new string[] { enr.sEmail }, null, null);
        }

        /// <summary>
        /// Desactive isalarie pour un employe
        /// </summary>
        /// <param name="salId"></param>
        public void desactiveEmploye(int salId)
        {
            BRIDATOTableSalarie tableSal = new BRIDATOTableSalarie(this.cnx);
            BRIDATOEnrSalarie enr = tableSal.SelectUnEnregistrement(salId);
            if (enr != null)
            {
                BRIDATOTableWebuser_isuite tableUser = new BRIDATOTableWebuser_isuite(this.cnxDia);
                // The salarie email is trimmed before lookup, matching how the other methods
                // compare emails.
                BRIDATOEnrWebuser_isuite userEnr = tableUser.RecupererUtilisateur(enr.sEmail.Trim());
                if (userEnr != null)
                {
                    BRIDATOTableWebuser_adresse tableUserAdr = new BRIDATOTableWebuser_adresse(this.cnxDia);

                    BRIDATOEnrWebuser_adresse userAdr = tableUserAdr.RecupererLiaisonUtilisateur(userEnr, this.cnxDia.adresseEnCours);
                    if (userAdr != null)
                    {
                        userAdr.oWebuser_isuite.Options = tableUser.RecupererOptions(userEnr, this.cnxDia.adresseEnCours);
                        List<int> liaisonSelectionnes = new List<int>(userAdr.oWebuser_isuite.Options);
                        // List.Remove drops the first ISALARIE entry; when the option is absent
                        // the list is saved unchanged.
                        liaisonSelectionnes.Remove((int)BRIDATOEnumOptionWeb.ISALARIE);

                        BRIDATOMetierIAdmin metierAdmin = new BRIDATOMetierIAdmin(this.cnxDia);
                        metierAdmin.sauvegardeAffectationsWebUserAdresse(userAdr, liaisonSelectionnes);

                    }
                }
            }
        }

        /// <summary>
        /// Modifier l'email de l'employé pour lui(donc aussi dans les appartenances web [isws.dat])
        /// </summary>
        /// <param name="salId"></param>
        /// <param name="nouvelEmail"></param>
        public void modifieEmailEmploye(int salId, string nouvelEmail)
        {
            nouvelEmail = nouvelEmail.Trim();

            // -> On recupere le salarie
            BRIDATOTableSalarie tableSalarie = new BRIDATOTableSalarie(cnx);
            BRIDATOEnrSalarie enrSalarie = tableSalarie.SelectUnEnregistrement(salId);

            // -> On recupere l'utilisateur
            BRIDATOTableWebuser_isuite tableUser = new BRIDATOTableWebuser_isuite(cnxDia);
            // The web user is looked up by the salarie's current email, before it is changed, and
            // is null when the salarie is not found.
            BRIDATOEnrWebuser_isuite enrUser = enrSalarie != null ? tableUser.RecupererUtilisateur(enrSalarie.sEmail) : null;

            if (enrSalarie != null)
            {
                // -> L'employé n'a pas d'email, on active l'acces iuite
                if (String.IsNullOrEmpty(enrSalarie.sEmail))
                {
                    // On vérifie qu'il n'y a pas deja un salaire avec cet email
                    BRIDATOEnrSalarie salarieFiltre = new BRIDATOEnrSalarie();
                    salarieFiltre.sEmail = nouvelEmail;
                    // The filter holds only the new email, so any salarie already carrying it
                    // blocks the change with an exception, before anything is saved.
                    if (tableSalarie.RecupererParFiltre(salarieFiltre).Any())
                    {
                        throw new Exception("Cette adresse email est déjà utilisée par un autre salarié.");
                    }

                    // Employé
                    enrSalarie.sEmail = nouvelEmail;
                    tableSalarie.SauvegardeEnregistrement(enrSalarie);

                    // -> Utilisateur
                    // L'employé est déjà dans la liste de mes utilisateurs
                    // PCIK NOM PRENOM
                    if (enrUser == null)
                    {
                        // -> Recherche dans les utilisateurs du dossier
                        enrUser = tableUser.RecupererUtilisateur(nouvelEmail);
                        // With no user under the old email, an existing web user with the new
                        // email is reused; otherwise an unsaved user is built from the salarie,
                        // which activeEmploye then saves.
                        if (enrUser == null)
                        {
                            //Creation utilisateur web
                            enrUser = new BRIDATOEnrWebuser_isuite();
                            enrUser.sEmail = enrSalarie.sEmail;
                            enrUser.sNom = enrSalarie.NomAffichage;
                            enrUser.sPrenom = enrSalarie.sPrenom;
                        }
                    }

                    // Activation
                    this.activeEmploye(enrUser);
                }
                else
                {
                    //Mise a jour
                    if (enrUser == null)
                    {
                        //Téléchargement Salarie
                        enrSalarie.sEmail = nouvelEmail;
                        // No web user exists for the old email, so only the salarie record needs
                        // the new address.
                        tableSalarie.SauvegardeEnregistrement(enrSalarie);
                    }
                    else
                    {
                        // Test isalarié active pour faire le XChange
                        if (tableUser.RecupererOptions(enrUser, this.cnxDia.adresseEnCours).Contains((int)BRIDATOEnumOptionWeb.ISALARIE))
                        {
                            BRIDATOMetierIAdmin metierIAdmin = new BRIDATOMetierIAdmin(cnxDia);
                            metierIAdmin.modifieEmail(enrUser, nouvelEmail);
                        }
                        else
                        {
                            // -> Maj email du salarié
                            enrSalarie.sEmail = nouvelEmail;
                            tableSalarie.SauvegardeEnregistrement(enrSalarie);
                        }
                    }
                }
            }
        }
        #endregion

        #region I-Document

        #region Info bulletin

        /// <summary>
        /// Values read from the criteria of the latest payslip document. Numeric fields stay 0 when
        /// a criterion is missing or does not parse.
        /// </summary>
        public class InfoDernierBulletin
        {
            public Int64 daaid;
            public double montantNet;
            public DateTime payeLe;
            public double nbconges;
            public double soldeconges;
            public double nbrtt;
            public double nbrtth;
            public double nbrepos;
            public double nbreposh;
            public double soldertt;
            public double soldertth;
            public double solderepos;
            public double soldereposh;
            public double nbmaladie;
            public double nbrepas;
            public DateTime finPeriode;
        }


        #endregion

        /// <summary>
        /// Finds the payslip documents of the current address, limited to one contract when
        /// actidpaie &gt; 0, and reads the one with the latest PERIODE. It returns null when no
        /// document matches or none has a parseable period. With actidpaie 0 or below, every
        /// payslip of the address is considered.
        /// </summary>
        public InfoDernierBulletin recupereInfosDernierBulletin(long actidpaie)
        {

            BRIDATOGedParamPlanDeClassement param = new BRIDATOGedParamPlanDeClassement();
            param.bModeIPaie = true;
            param.bAvecDocuments = true;

            // Les docs de type bulletin avec idpaie passé en param
            param.filtreGed = new BRIDATOGedFiltre();
            param.filtreGed.Criteres = true;
            param.filtreGed.filtreAvance = new BRIDATOGedFiltreAvance();
            param.filtreGed.filtreAvance.filtreCritere = new BRIDATOGedFiltreCritere();

            // TYPEDOC must be either of the two payslip kinds given to this condition.
            List<BRIDATOGedFiltreCritere.BRIDATOGedConditionCritere> criteresFiltre = new List<BRIDATOGedFiltreCritere.BRIDATOGedConditionCritere>() { new BRIDATOGedFiltreCritere.BRIDATOGedConditionCritere("TYPEDOC", "BULLETIN", "BULLETIN DETAILLE") };
            if (actidpaie > 0)
            {
                criteresFiltre.Add(new BRIDATOGedFiltreCritere.BRIDATOGedConditionCritere("CTTRALLEVO", actidpaie.ToString()));
            }

            param.filtreGed.filtreAvance.filtreCritere.criteres = criteresFiltre.ToArray();
            param.filtreGed.filtreAvance.filtreCritere.AdrId = cnxDia.adresseEnCours.idId;

            BRIDATOEnrDoc_arbo_adr[] docs = BRIDATOTableArboged.recupeDocumentsFromPlanDeClassement(new BRIDATOMetierGed(cnxDia).RecupererMaGedSalarie(param));
            if (docs == null || docs.Length == 0)
            {
                return null;
            }

            // recuperation du dernier bulletin ( = avec la periode max )
            Dictionary<DateTime, BRIDATOEnrDoc_arbo_adr> docsFiltre = new Dictionary<DateTime, BRIDATOEnrDoc_arbo_adr>();

            foreach (BRIDATOEnrDoc_arbo_adr enr in docs)
            {
                // The null-conditional chain yields null when a document has no criteria, so such
                // documents are skipped rather than throwing.
                string periodeStr = enr.criteres?.Where(k => k.sCodeCritere == "PERIODE")?.Select(T => T.sValeur)?.FirstOrDefault();
                if (!String.IsNullOrEmpty(periodeStr))
                {
                    try
                    {
                        DateTime periode = BRIDATODate.DateChaineVersDateTime(periodeStr.Replace("/", ""), BRIDATODate.Format.MOIS_AN);
                        // Dictionary.Add throws on a second document with the same period, and the
                        // empty catch swallows that, so the first document seen for a period is
                        // kept. Unparseable periods are skipped the same way.
                        docsFiltre.Add(periode, enr);
                    }
                    catch { }
                }
            }

            if (docsFiltre == null || docsFiltre.Count == 0)
            {
                return null;
            }

            // Picks the document with the greatest period. Its PERIODE parsed here, so the same
            // value parses again at the end of the method without a try.
            BRIDATOEnrDoc_arbo_adr docItem = docsFiltre[docsFiltre.Max(T => T.Key)];

            //Creation de l'object
            InfoDernierBulletin result = new InfoDernierBulletin();

            // valeurs numériques
            string valNum = docItem.criteres.Where(k => k.sCodeCritere == "MONTNET").Select(T => T.sValeur).FirstOrDefault();
            if (!String.IsNullOrEmpty(valNum))
            {
                // Dots are turned into commas before parsing with the current culture; under a
                // comma-decimal culture, "1234.56" becomes "1234,56" and reads as 1234.56. A
                // failed parse sets the field to 0.
                double.TryParse(valNum.Replace('.', ','), out result.montantNet);
            }

            // valeurs date
            valNum = docItem.criteres.Where(k => k.sCodeCritere == "PAYELE").Select(T => T.sValeur).FirstOrDefault();
            // A missing PAYELE leaves valNum null, so Replace throws; that case and any
            // unparseable date fall back to the current local time.
            try
            {
                DateTime payele = BRIDATODate.DateChaineVersDateTime(valNum.Replace("/", ""), BRIDATODate.Format.JJMMAA);
                // SpecifyKind only relabels the kind as UTC and does not shift the clock value.
                result.payeLe = DateTime.SpecifyKind(payele, DateTimeKind.Utc);
            }
            catch
            {
                result.payeLe = DateTime.Now;
            }

            // valeurs numériques
            valNum = docItem.criteres.Where(k => k.sCodeCritere == "NBCONGE").Select(T => T.sValeur).FirstOrDefault();
            if (!String.IsNullOrEmpty(valNum))
            {
                double.TryParse(valNum.Replace('.', ','), out result.nbconges);
            }

            // valeurs numériques
            valNum = docItem.criteres.Where(k => k.sCodeCritere == "SOLDCONGE").Select(T => T.sValeur).FirstOrDefault();
            if (!String.IsNullOrEmpty(valNum))
            {
                double.TryParse(valNum.Replace('.', ','), out result.soldeconges);
            }

            // valeurs numériques
            valNum = docItem.criteres.Where(k => k.sCodeCritere == "NBRTT").Select(T => T.sValeur).FirstOrDefault();
            if (!String.IsNullOrEmpty(valNum))
            {
                double.TryParse(valNum.Replace('.', ','), out result.nbrtt);
            }

            // valeurs numériques
            valNum = docItem.criteres.Where(k => k.sCodeCritere == "NBRTTH").Select(T => T.sValeur).FirstOrDefault();
            if (!String.IsNullOrEmpty(valNum))
            {
                double.TryParse(valNum.Replace('.', ','), out result.nbrtth);
            }

            // valeurs numériques
            valNum = docItem.criteres.Where(k => k.sCodeCritere == "NBREPOS").Select(T => T.sValeur).FirstOrDefault();
            if (!String.IsNullOrEmpty(valNum))
            {
                double.TryParse(valNum.Replace('.', ','), out result.nbrepos);
            }

            // valeurs numériques
            valNum = docItem.criteres.Where(k => k.sCodeCritere == "NBREPOSH").Select(T => T.sValeur).FirstOrDefault();
            if (!String.IsNullOrEmpty(valNum))
            {
                double.TryParse(valNum.Replace('.', ','), out result.nbreposh);
            }

            // valeurs numériques
            valNum = docItem.criteres.Where(k => k.sCodeCritere == "SOLDRTT").Select(T => T.sValeur).FirstOrDefault();
            if (!String.IsNullOrEmpty(valNum))
            {
                double.TryParse(valNum.Replace('.', ','), out result.soldertt);
            }

            // valeurs numériques
            valNum = docItem.criteres.Where(k => k.sCodeCritere == "SOLDRTTH").Select(T => T.sValeur).FirstOrDefault();
            if (!String.IsNullOrEmpty(valNum))
            {
                double.TryParse(valNum.Replace('.', ','), out result.soldertth);
            }

            // valeurs numériques
            valNum = docItem.criteres.Where(k => k.sCodeCritere == "SOLDREPOS").Select(T => T.sValeur).FirstOrDefault();
            if (!String.IsNullOrEmpty(valNum))
            {
                double.TryParse(valNum.Replace('.', ','), out result.solderepos);
            }

            // valeurs numériques
            valNum = docItem.criteres.Where(k => k.sCodeCritere == "SOLDREPOSH").Select(T => T.sValeur).FirstOrDefault();
            if (!String.IsNullOrEmpty(valNum))
            {
                double.TryParse(valNum.Replace('.', ','), out result.soldereposh);
            }

            // valeurs numériques
            valNum = docItem.criteres.Where(k => k.sCodeCritere == "NBMAL").Select(T => T.sValeur).FirstOrDefault();
            if (!String.IsNullOrEmpty(valNum))
            {
                double.TryParse(valNum.Replace('.', ','), out result.nbmaladie);
            }

            // valeurs numériques
            valNum = docItem.criteres.Where(k => k.sCodeCritere == "NBREPAS").Select(T => T.sValeur).FirstOrDefault();
            if (!String.IsNullOrEmpty(valNum))
            {
                double.TryParse(valNum.Replace('.', ','), out result.nbrepas);
            }

            // valeurs periode
            valNum = docItem.criteres.Where(k => k.sCodeCritere == "PERIODE").Select(T => T.sValeur).FirstOrDefault();
            if (!String.IsNullOrEmpty(valNum))
            {
                DateTime payele = BRIDATODate.DateChaineVersDateTime(valNum.Replace("/", ""), BRIDATODate.Format.MOIS_AN);
                // The slashes are removed and the value is read as month and year. Adding one
                // month and removing one day turns a first-of-month date into the last day of that
                // month, e.g. the 1st of a 30-day month becomes its 30th.
                payele = payele.AddMonths(1).AddDays(-1);
                result.finPeriode = DateTime.SpecifyKind(payele, DateTimeKind.Utc);
            }

            // The document id lets callers fetch this exact payslip.
            result.daaid = docItem.idId;
            return result;
        }


        /// <summary>
        /// Retourne les documents a diffuser qui sont dans mon dossier et destiné à un utilisateur web.
        /// </summary>
        /// <param name="dateDebut"></param>
        /// <param name="bAvecChemin"></param>
        /// <returns></returns>
        public BRIDATOEnrDoc_arbo_adr[] getDocumentsADiffuser(DateTime dateDebut, bool bAvecChemin = false)
        {
            BRIDATOGedFiltre Filtre = new BRIDATOGedFiltre();
            Filtre.Criteres = true;
            Filtre.filtreAvance = new BRIDATOGedFiltreAvance();
            Filtre.filtreAvance.sDateDeb = BRIDATODate.DateTimeVersDateChaine(dateDebut, BRIDATODate.Format.JMA_OU_VIDE);
            Filtre.filtreAvance.filtreCritere = new BRIDATOGedFiltreCritere();
            // The DIFFUEMP condition is given an empty value, and the date bound is formatted with
            // JMA_OU_VIDE.
            Filtre.filtreAvance.filtreCritere.criteres = new BRIDATOGedFiltreCritere.BRIDATOGedConditionCritere[] { new BRIDATOGedFiltreCritere.BRIDATOGedConditionCritere("DIFFUEMP",
                                                                    "") };
            BRIDATOGedParamPlanDeClassement param = new BRIDATOGedParamPlanDeClassement(Filtre);
            param.bModeIPaie = true;

            BRIDATOMetierGed metierGed = new BRIDATOMetierGed(cnxDia);
            BRIDATOEnrDoc_arbo_adr[] docs = new BRIDATOMetierGed(cnxDia).recupereListeDocument(cnxDia.adresseEnCours.idId, Filtre, param);

            // On ne retourne que les fichiers liés à des salariés (pour etre récupérable dans i-document)
            List<BRIDATOEnrDoc_arbo_adr> result = new List<BRIDATOEnrDoc_arbo_adr>();
            foreach (BRIDATOEnrDoc_arbo_adr item in docs)
            {
                // Only documents carrying a non-empty CTTRALLEVO are kept, because that value ties
                // a document to a contract for i-document.
                if (item.criteres.Where(T => T.sCodeCritere.ToUpper() == "CTTRALLEVO" && !String.IsNullOrEmpty(T.sValeur)).FirstOrDefault() != null)
                {
                    if (bAvecChemin)
                    {
                        // When the full label cannot be built, the fallback is the short label, or
                        // a new placeholder node when the document has no classification node at
                        // all.
                        try
                        {
                            item.oArboged.sLibelleComplet = metierGed.getLibelleFromArbogedid(item.oArboged.idId);
                        }
                        catch
                        {
                            if (item.oArboged == null)
                            {
                                item.oArboged = new BRIDATOEnrArboged();
                                item.oArboged.sLibelleComplet = "Plan de classement inconnu";
                            }
                            else
                            {
                                item.oArboged.sLibelleComplet = item.oArboged.sLibelle;
                            }
                        }
                    }

                    result.Add(item);
                }
            }

            return result.ToArray();
        }

        /// <summary>
        /// regroupe les documents par contrat
        /// </summary>
        /// <param name="documents"></param>
        /// <returns></returns>
        public Dictionary<BRIDATOEnrContrat, List<BRIDATOEnrDoc_arbo_adr>> documentsByActivite(BRIDATOEnrDoc_arbo_adr[] documents)
        {
            Dictionary<BRIDATOEnrContrat, List<BRIDATOEnrDoc_arbo_adr>> documentsAssociesActivite = new Dictionary<BRIDATOEnrContrat, List<BRIDATOEnrDoc_arbo_adr>>();

            if (documents == null || documents.Length == 0)
            {
                return documentsAssociesActivite;
            }

            // On recupere la liste de tous les CTTRALLEVO pour les docs donnés
            List<long> actidpaies = new List<long>();
            foreach (BRIDATOEnrDoc_arbo_adr item in documents)
            {
                long actidpaie = 0;
                string valeurActidpaie = item.criteres.Where(T => T.sCodeCritere == "CTTRALLEVO").Select(T => T.sValeur).FirstOrDefault();
                // Only values that parse as Int64 are counted here; this list only decides whether
                // any document refers to a contract at all.
                if (!String.IsNullOrEmpty(valeurActidpaie) && Int64.TryParse(valeurActidpaie, out actidpaie))
                {
                    actidpaies.Add(actidpaie);
                }
            }

            // pas de CTTRALLEVO -> On sort
            actidpaies = actidpaies.Distinct().ToList();
            if (actidpaies.Count == 0)
            {
                return documentsAssociesActivite;
            }

            // -> Tous les contrats
            BRIDATOEnrContrat[] contrats = this.tableContrat.RecupererTous();

            // -> Tous les utilisateurs web
            string[] emails = new BRIDATOTableWebuser_isuite(cnxDia).RecupererEmailsUtilisateursDuDossierSelonOptions(cnxDia.adresseEnCours, BRIDATOEnumOptionWeb.ISALARIE);
            // Without any web user holding ISALARIE on the current address no contract can
            // qualify, so the result stays empty.
            if (emails == null || emails.Length == 0)
            {
                return documentsAssociesActivite;
            }

            // -> Je sélectionne que les employés qui ont un email ET unique grace au groupby
            List<BRIDATOEnrContrat> contratTrie = new List<BRIDATOEnrContrat>();
            foreach (IGrouping<string, BRIDATOEnrContrat> contratByEmail in contrats.GroupBy(T => T.oSalarie.sEmail))
            {
                // Emails are compared exactly, without trimming or case folding. All contracts of
                // the file are counted per email, so a salarie with two contracts under one email
                // forms a group of two and is left out.
                if (!String.IsNullOrEmpty(contratByEmail.Key) && (contratByEmail.Count() == 1) && emails.Any(T => T == contratByEmail.Key))
                {
                    contratTrie.Add(contratByEmail.First());
                }
            }

            contrats = contratTrie.ToArray();
            if (contrats.Length == 0)
            {
                return documentsAssociesActivite;
            }

            // -> Association des docs aux contrats
            foreach (BRIDATOEnrDoc_arbo_adr document in documents)
            {
                string actidpaie = document.criteres.Where(T => T.sCodeCritere == "CTTRALLEVO").Select(T => T.sValeur).FirstOrDefault();
                BRIDATOEnrContrat enrContrat = null;
                if (!String.IsNullOrEmpty(actidpaie))
                {
                    // Matching is textual: the value must equal the contract id's ToString()
                    // exactly, so "0042" does not match id 42 even though it parses as 42 above.
                    enrContrat = contrats.Where(T => T.idId.ToString() == actidpaie).FirstOrDefault();
                }

                // -> Aucun bulletin (pu être lié)
                if (enrContrat == null)
                {
                    continue;
                }

                // -> Association au contrat
                if (!documentsAssociesActivite.ContainsKey(enrContrat))
                {
                    // Keys are contract objects from the filtered array, so documents for the same
                    // contract share one list in input order.
                    documentsAssociesActivite.Add(enrContrat, new List<BRIDATOEnrDoc_arbo_adr>(new BRIDATOEnrDoc_arbo_adr[] { document }));
                }
                else
                {
                    documentsAssociesActivite[enrContrat].Add(document);
                }
            }

            return documentsAssociesActivite;
        }

        #endregion
    }
}
