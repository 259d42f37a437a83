using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using BRIDATO.DiaClient.Gestion;
using BRIDATO.DiaClient.Gestion.Connexion.Enum;
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Commun;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.SQL;
using BRIDATO.Util;

namespace BRIDATO.PaieExpert.Metier
{
    /// <summary>
    /// Business rules for employees and their dependants: queries by key, by establishment and by
    /// payroll period, field checks before saving, social security number (NIR) checks and
    /// generation, grouping of documents by contract, and opening an employee's web session.
    /// </summary>
    public class BRIDATOMetierSalarie : BRIDATOMetierPaieExpert
    {
        private readonly BRIDATOTableSalarie tableSalarie;
        private readonly BRIDATOTableContrat tableContrat;
        private readonly BRIDATOTableAyant_droit tableAyantDroit;

        /// <summary>
        /// Codes of the payroll declaration segments whose allowed values are read through
        /// metierCommon. They are used both to check input and to fill selection lists.
        /// </summary>
        private const string SegmentSexe = "S21.G00.30.005";
        private const string SegmentPaysNaissance = "S21.G00.30.015";
        private const string SegmentPaysNationalite = "S21.G00.30.013";
        private const string SegmentPays = "S21.G00.30.011";
        private const string SegmentCodePostal = "S21.G00.30.009";
        private const string SegmentStatutFiscalEtranger = "S21.G00.30.022";
        private const string SegmentCumulEmploiRetraite = "S21.G00.30.023";
        private const string SegmentTypeAyantDroit = "S21.G00.73.003";
        private const string SegmentStatutBOETH = "S21.G00.40.072";

        private const string CodePaysNationaliteFrancaise = "01";

        /// <summary>
        /// Segments loaded in one batch by RecupererListesDsnSal. A segment not listed here gives
        /// an empty dictionary there, even if it has a constant above.
        /// </summary>
        private List<string> codesSegmentsDsnListeSal = new List<string>()
        {
            SegmentPays,
            SegmentStatutFiscalEtranger,
            SegmentStatutBOETH,
            SegmentPaysNaissance,
            SegmentPaysNationalite,
            SegmentSexe,
            SegmentTypeAyantDroit

        };

        public BRIDATOMetierSalarie(BRIDATOBddDiaClientCnx _cnx) : base(_cnx)
        {
            tableSalarie = new BRIDATOTableSalarie(cnx);
            tableContrat = new BRIDATOTableContrat(cnx);
            tableAyantDroit = new BRIDATOTableAyant_droit(cnx);
        }

        /// <summary>
        /// Récupère un salarié en tant qu'objet BRIDATOSalarie, à partir de son ID dans la base de données.
        /// </summary>
        /// <param name="idSal">ID du salarié que l'on souhaite récupérer.</param>
        /// <returns>Le salarié qui a l'ID indiqué en paramètre, en tant qu'objet BRIDATOSalarie.</returns>
        public BRIDATOSalarie RecupererSalarieEnObjet(int idSal)
        {
            BRIDATOEnrSalarie enrSalarie = tableSalarie.SelectUnEnregistrement(idSal);
            if (enrSalarie == null)
            {
                return null;
            }

            return ConvertirEnrsSalariesEnEntiteEtAffecterCtts(new[] { enrSalarie })?.FirstOrDefault();
        }

        /// <summary>
        /// Récupère un salarié en tant qu'objet BRIDATOEnrSalarie, à partir de son ID dans la base de données.
        /// </summary>
        /// <param name="salarieID">ID du salarié que l'on souhaite récupérer.</param>
        /// <returns>Le salarié qui a l'ID indiqué en paramètre, en tant qu'objet BRIDATOEnrSalarie.</returns>
        public BRIDATOEnrSalarie RecupererSalarie(long salarieID)
        {
            return tableSalarie.SelectUnEnregistrement(salarieID);
        }

        public BRIDATOSalarie RecupererSalarieEnEntite(long salarieID)
        {
            return new BRIDATOSalarie(RecupererSalarie(salarieID));
        }

        /// <summary>
        /// Récupère un tableau contenant tous les salariés.
        /// </summary>
        /// <returns>Un tableau contenant tous les salariés en tant qu'objets BRIDATOEnrSalarie.</returns>
        public BRIDATOEnrSalarie[] RecupererSalaries()
        {
            return tableSalarie.RecupererTous();
        }

        /// <summary>
        /// Récupère un tableau contenant les salariés en tant qu'objets BRIDATOSalarie.
        /// </summary>
        /// <returns>Un tableau contenant tous les salariés en tant qu'objets BRIDATOSalarie.</returns>
        public BRIDATOSalarie[] RecupererSalariesEnEntites()
        {
            return ConvertirEnrsSalariesEnEntiteEtAffecterCtts(tableSalarie.RecupererTous());
        }

        /// <summary>
        /// Récupère un tableau contenant les salariés dont les clés sont contenus dans la liste entrée en paramètre.
        /// </summary>
        /// <param name="cles">Liste des clés des salariés dont on souhaite récupérer les informations.</param>
        /// <returns>Les salariés dont la clé est contenue dans la liste en paramètre, en tant qu'objets BRIDATOSalarie.</returns>
        public BRIDATOSalarie[] RecupererSalariesSelonCles(IEnumerable<int> cles)
        {
            return ConvertirEnrsSalariesEnEntiteEtAffecterCtts(tableSalarie.RecupererParListeCles(cles));
        }

        /// <summary>
        /// Récupère le salarié à partir de son matricule.
        /// </summary>
        /// <remarks>
        /// Étant donné que le matricule est renseigné à l'embauche du salarié, il est fréquent que plusieurs salariés possèdent le même matricule.
        /// Pour cette raison, il est possible que cette méthode renvoie plusieurs salariés en résultat.
        /// </remarks>
        /// <param name="matricule">Matricule du salarié que l'on souhaite récupérer.</param>
        /// <returns>Le ou les salariés qui possèdent le matricule renseigné en paramètre.</returns>
        public BRIDATOEnrSalarie[] RecupererSalarieParMatricule(string matricule)
        {
            BRIDATOEnrSalarie filtre = new BRIDATOEnrSalarie()
            {
                sMatricule = matricule
            };
            return tableSalarie.RecupererParFiltre(new[] { filtre });
        }

        /// <summary>
        /// Récupère la liste de tous les salariés en tant qu'objets BRIDATOSalarie.
        /// </summary>
        /// <returns>Une liste contenant tous les salariés en tant qu'objets BRIDATOSalarie.</returns>
        public List<BRIDATOSalarie> RecupererSalariesEnObjetBRIDATO()
        {
            BRIDATOEnrSalarie[] enrsSalaries = tableSalarie.RecupererTous();
            return ConvertirEnrsSalariesEnEntiteEtAffecterCtts(enrsSalaries).ToList();
        }

        /// <summary>
        /// Récupère un tableau contenant les salariés du dossier courant dont le sEtablissementEnCours est égal à l'ID de l'établissement renseigné en paramètre.
        /// </summary>
        /// <param name="etabId">ID de l'établissement dont on souhaite récupérer les salariés.</param>
        /// <returns>Un tableau contenant les salariés dont le sEtablissementEnCours est égal à l'ID de l'établissement renseigné.</returns>
        public BRIDATOSalarie[] RecupererSalariesDunEtablissementEnObjetBRIDATO(int etabId)
        {
            BRIDATOEnrSalarie[] enrsSalaries = tableContrat.RecupererParEtablissement(etabId).Select(t => t.oSalarie).Distinct().ToArray();
            return ConvertirEnrsSalariesEnEntiteEtAffecterCtts(enrsSalaries, etabId);
        }

        /// <summary>
        /// Récupère les salariés en cours d'un établissement spécifique ou de tous les établissements.
        /// </summary>
        /// <param name="etablissementID">L'identifiant de l'établissement ou 0 pour tous les établissements.</param>
        /// <returns>Un tableau de BRIDATOSalarie contenant les salariés en cours.</returns>
        public BRIDATOSalarie[] RecupererSalariesEnCours(int etablissementID)
        {
            // The period starts on the date returned by RecupererPeriodePaie and ends one month
            // later minus one day. A start on the 1st of a 30-day month ends on the 30th.
            DateTime debutDePeriode = RecupererPeriodePaie();
            DateTime finDePeriode = RecupererPeriodePaie().AddMonths(1).AddDays(-1);

            BRIDATOEnrContrat[] contrats = new BRIDATOEnrContrat[0];

            if (etablissementID != 0)
            {
                contrats = tableContrat.RecupererParEtablissement(etablissementID);
            }
            else
            {
                contrats = tableContrat.RecupererTous();
            }

            List<BRIDATOEnrContrat> contrats2 = new List<BRIDATOEnrContrat>();

            foreach (BRIDATOEnrContrat c in contrats)
            {
                var dateSortie = BRIDATODate.DateChaineVersDateTimeNullable(c.dDateSortie);
                var dateEntree = BRIDATODate.DateChaineVersDateTimeNullable(c.dDateEntree);

                // A recalled contract is always kept. Any other contract is dropped only if it
                // starts after the period or ends before it. A comparison with a null date is
                // false in C#, so a missing entry or exit date never excludes the contract.
                if (!c.bRappele
                && (dateEntree > finDePeriode || dateSortie < debutDePeriode))
                {
                    continue;
                }

                contrats2.Add(c);
            }

            var salaries = contrats2.Select(t => t.oSalarie).Distinct().ToArray();
            return ConvertirEnrsSalariesEnEntiteEtAffecterCtts(salaries, etablissementID);
        }

        /// <summary>
        /// Récupère les salariés entrés sur la période de paie de l'établissement indiqué.
        /// </summary>
        /// <param name="etablissementID">ID de l'établissement dont on veut récupérer les salariés entrés.</param>
        /// <returns>Les salariés entrés pour l'établissement indiqué.</returns>
        public BRIDATOSalarie[] RecupererSalariesEntres(int etablissementID)
        {
            DateTime debutDePeriode = RecupererPeriodePaie();
            DateTime finDePeriode = RecupererPeriodePaie().AddMonths(1).AddDays(-1);
            var contrats = etablissementID != 0 ? tableContrat.RecupererParEtablissement(etablissementID) : tableContrat.RecupererTous();

            // Entry and exit dates are compared at day bounds. A contract starting on the last day
            // of the period is counted as an entry.
            var salaries = contrats.Where(c => (c.DateEntree >= debutDePeriode) && (c.DateEntree <= finDePeriode)).Select(t => t.oSalarie).Distinct();

            return ConvertirEnrsSalariesEnEntiteEtAffecterCtts(salaries.ToArray(), etablissementID);
        }

        /// <summary>
        /// Récupère les salariés sortis sur la période de paie de l'établissement indiqué.
        /// </summary>
        /// <param name="etablissementID">ID de l'établissement dont on veut récupérer les salariés sortis.</param>
        /// <returns>Les salariés sortis pour l'établissement indiqué.</returns>
        public BRIDATOSalarie[] RecupererSalariesSortis(int etablissementID)
        {
            DateTime debutDePeriode = RecupererPeriodePaie();
            DateTime finDePeriode = RecupererPeriodePaie().AddMonths(1).AddDays(-1);
            var contrats = etablissementID != 0 ? tableContrat.RecupererParEtablissement(etablissementID) : tableContrat.RecupererTous();

            // Contracts without an exit date are excluded. Only exits inside the period are
            // counted.
            var salaries = contrats.Where(c => (c.DateSortie != null && c.DateSortie >= debutDePeriode && c.DateSortie <= finDePeriode)).Select(t => t.oSalarie).Distinct();

            return ConvertirEnrsSalariesEnEntiteEtAffecterCtts(salaries.ToArray(), etablissementID);
        }

        /// <summary>
        /// Récupère une liste de salariés possédant un contrat actif (pas de date de sortie) ainsi que ceux possédant un contrat rappelé.
        /// </summary>
        /// <param name="_salaries">Liste contenant une liste de salariés possédant plusieurs contrats action et rappelé sur la période en cours.</param>
        /// <returns>Une liste en objets BRIDATOSalarie contenant uniquement les salariés respectant les critères énoncés ci-dessus.</returns>
        internal List<BRIDATOSalarie> RecupererSalariesAvecContratActifOuRappele(List<BRIDATOSalarie> _salaries)
        {
            // Employees are collected first and removed in a second loop, because removing from
            // the list while iterating over it would throw.
            var aRetirer = new List<BRIDATOSalarie>();

            foreach (BRIDATOSalarie salarie in _salaries)
            {
                // An employee is kept if at least one contract is active or recalled. An employee
                // with no contracts at all is removed.
                if (!salarie.contrats.Any(ctt => ctt.bActif || ctt.bRappele))
                {
                    aRetirer.Add(salarie);
                }
            }

            foreach (BRIDATOSalarie salarie in aRetirer)
            {
                _salaries.Remove(salarie);
            }

            // The list passed in is changed in place, and a new copy of the remaining employees is
            // returned.
            return _salaries.ToList();
        }


        /// <summary>
        /// Vérifie si la date de naissance du salarié est correcte.
        /// </summary>
        /// <param name="salarie">Objet BRIDATOSalarie contenant les informations du salarié à vérifier.</param>
        /// <returns>Une liste de valeurs BRIDATOMetierPaieExpert.Erreur contenant les erreurs liées au salarié.</returns>
        private List<BRIDATOMetierPaieExpert.Erreur> VerifierDateNaissance(BRIDATOSalarie salarie)
        {
            List<BRIDATOMetierPaieExpert.Erreur> listeErreurs = new List<BRIDATOMetierPaieExpert.Erreur>();

            // Récupère la date de naissance du salarié
            DateTime? dateNaissance = BRIDATODate.DateChaineVersDateTimeNullable(salarie.dDateNaissance);

            // Vérifie si la date de naissance est valide
            if (dateNaissance == null)
            {
                listeErreurs.Add(new BRIDATOMetierPaieExpert.Erreur("Le format de la date n'est pas valide", "dDateNaissance"));
            }
            else
            {
                // Calcule la différence entre la date actuelle et la date de naissance
                TimeSpan difference = DateTime.Now - dateNaissance.Value;
                // The age divides days by 365, so leap days make it slightly higher than the
                // calendar age. The limits are exclusive: exactly 1 or 120 by this measure passes.
                double age = difference.TotalDays / 365;

                // Vérifie si l'âge est inférieur à 1 an ou supérieur à 120 ans
                if (age < 1 || age > 120)
                {
                    listeErreurs.Add(new BRIDATOMetierPaieExpert.Erreur("Le salarié déclaré est âgé de moins d'un an ou de plus de 120 ans. Ceci n'est pas permis.", "dDateNaissance"));
                }
            }

            return listeErreurs;
        }

        /// <summary>
        /// Vérifie les informations liées au pays du salarié.
        /// </summary>
        /// <param name="codePays">Code pays du salarié.</param>
        /// <param name="codeDistribEtranger">Code de distribution à l'étranger du salarié.</param>
        /// <param name="codePostal">Code postal du salarié.</param>
        /// <returns>Une liste de valeurs BRIDATOMetierPaieExpert.Erreur contenant les erreurs liées aux informations de pays du salarié.</returns>
        private List<BRIDATOMetierPaieExpert.Erreur> VerifierPays(string codePays, string codeDistribEtranger, string codePostal)
        {
            List<BRIDATOMetierPaieExpert.Erreur> listeErreurs = new List<BRIDATOMetierPaieExpert.Erreur>();

            // [16] Vérifie si le code postal est renseigné en même temps que le code pays ou le code de distribution à l'étranger
            List<string> listePaysFrancophone = new List<string> { "FR", "GP", "BL", "MF", "MQ", "GF", "RE", "PM", "YT", "WF", "PF", "NC", "MC" };
            List<string> listePaysDuSegment = RecupererListePays().Select(T => T.Key).ToList();
            // A postal code and a foreign address are mutually exclusive. With a postal code, a
            // country code or a foreign distribution code is an error.
            if (!string.IsNullOrEmpty(codePostal))
            {
                if (!string.IsNullOrEmpty(codePays) || !string.IsNullOrEmpty(codeDistribEtranger))
                {
                    listeErreurs.Add(new BRIDATOMetierPaieExpert.Erreur("Vous devez soit renseigner un code postal, soit renseigner le code pays et le code de distribution à l'étranger.", "sPays"));
                }
            }
            else
            {
                // Without a postal code, a country code needs a foreign distribution code.
                if (!string.IsNullOrEmpty(codePays))
                {
                    if (string.IsNullOrEmpty(codeDistribEtranger))
                    {
                        listeErreurs.Add(new BRIDATOMetierPaieExpert.Erreur("Vous devez soit renseigner un code postal, soit renseigner le code pays et le code de distribution à l'étranger.", "sPays"));
                    }
                    if (listePaysFrancophone.Contains(codePays) && !listePaysDuSegment.Contains(codePays))
                    {
                        listeErreurs.Add(new BRIDATOMetierPaieExpert.Erreur("Le code pays ne doit pas être renseigné pour les adresses relevant du système postal français.", "sPays"));
                    }
                }
                else
                {
                    // Without a postal code or a country code, the address has no location at all.
                    if (string.IsNullOrEmpty(codePays) && string.IsNullOrEmpty(codePostal))
                    {
                        listeErreurs.Add(new BRIDATOMetierPaieExpert.Erreur("Vous devez soit renseigner un code postal, soit renseigner le code pays et le code de distribution à l'étranger", "sCodePostal"));
                    }
                }
            }

            return listeErreurs;
        }

        /// <summary>
        /// Vérifie si le NIR ou NTT est en doublon avec un autre salarié actif appartenant au dossier en cours.
        /// </summary>
        /// <param name="nir">Le NIR ou NTT à vérifier.</param>
        /// <returns>Une liste de valeurs BRIDATOMetierPaieExpert.Erreur contenant les erreurs liées au doublon de NIR.</returns>
        private List<BRIDATOMetierPaieExpert.Erreur> VerifierDoublonNir(string nir, int idSalarie)
        {
            List<BRIDATOMetierPaieExpert.Erreur> listeErreurs = new List<BRIDATOMetierPaieExpert.Erreur>();
            foreach (BRIDATOEnrSalarie salarie in RecupererSalaries())
            {
                // The employee's own record is skipped by id, so saving an existing employee does
                // not match itself. An empty NIR never counts as a duplicate. One error is added
                // for each matching employee.
                if (salarie.sNir == nir && !string.IsNullOrEmpty(salarie.sNir) && idSalarie != salarie.idId)
                {
                    listeErreurs.Add(new BRIDATOMetierPaieExpert.Erreur("Ce NIR ou ce NTT est en doublon: vous ne pouvez pas avoir 2 salariés actifs avec le même NIR. Pour les contrats multiples, créez 2 contrats depuis le même salarié.", "sNir"));
                }
            }
            return listeErreurs;
        }

        /// <summary>
        /// Vérifie les informations liées aux banques du salarié.
        /// </summary>
        /// <remarks>
        /// Si le règlement choisi par le salarié est un virement, le champ sIban et le champ sBic doivent être renseignés.
        /// Pour valider le fait que le champ sIban est valide, on va passer celui-ci dans la méthode statique VerifierIban.
        /// </remarks>
        /// <param name="salarie">Objet BRIDATOSalarie possédant les informations du salarié.</param>
        /// <returns>Une liste de valeurs BRIDATOMetierPaieExpert.Erreur contenant les erreurs liées aux informations bancaires du salarié.</returns>
        public List<BRIDATOMetierPaieExpert.Erreur> VerifierBanques(BRIDATOSalarie salarie)
        {
            List<BRIDATOMetierPaieExpert.Erreur> listeErreurs = new List<BRIDATOMetierPaieExpert.Erreur>();

            // [17] Vérifie si l'IBAN n'est pas saisi si le BIC l'est et vice versa.
            if (salarie.sReglement == CodePaysNationaliteFrancaise)
            {
                if (!string.IsNullOrWhiteSpace(salarie.sIban) && string.IsNullOrWhiteSpace(salarie.sBic))
                {
                    listeErreurs.Add(new BRIDATOMetierPaieExpert.Erreur("l'IBAN est saisi, vous devez renseigner le BIC", "sBic"));
                }
                else if (!string.IsNullOrWhiteSpace(salarie.sBic) && string.IsNullOrWhiteSpace(salarie.sIban))
                {
                    listeErreurs.Add(new BRIDATOMetierPaieExpert.Erreur("Le BIC est saisi, vous devez renseigner l'IBAN", "sIban"));
                }
            }

            // [18] Vérifie si l'IBAN est renseigné et valide.
            if (salarie.sReglement == CodePaysNationaliteFrancaise && !string.IsNullOrEmpty(salarie.sIban) && !VerifierIban(salarie.sIban))
            {
                listeErreurs.Add(new BRIDATOMetierPaieExpert.Erreur("L'IBAN renseigné est incorrect.", "sIban"));
            }

            return listeErreurs;
        }

        /// <summary>
        /// Vérifie si un IBAN est valide.
        /// </summary>
        /// <param name="iban">IBAN à vérifier.</param>
        /// <returns>Un booléen indiquant si l'IBAN est valide ou non.</returns>
        private bool VerifierIban(string iban)
        {
            // On renvoi une erreur si le premier caractère n'est ni un chiffre, ni une lettre
            if (!Regex.IsMatch(iban, @"^[A-Z0-9]"))
            {
                return false;
            }

            // Pré-traitement de l'IBAN pour avoir les 4 premiers caractères à la fin
            iban = iban.Replace(" ", "");

            if (iban.Length < 4)
            {
                return false;
            }

            // Moves the first four characters (country code and check digits) to the end, so the
            // whole string can be checked with the mod 97 rule. It runs after spaces are removed,
            // so "FR76 3000..." becomes "3000...FR76".
            iban = iban.Substring(4, iban.Length - 4) + iban.Substring(0, 4);


            // Remplacement des lettres par les chiffres correspondants
            int offset = 55; // 'A' est remplacé par '10', etc.
            int rplValue = 0;
            string tmpIban = iban; // Variable temporaire pour les remplacements

            foreach (char c in iban)
            {
                if (char.IsLetter(c))
                {
                    rplValue = c - offset;
                    // Replace changes every occurrence of the letter at once, so later passes over
                    // the same letter find nothing left to replace. The result is a string of
                    // digits only, longer than the input.
                    tmpIban = tmpIban.Replace(c.ToString(), rplValue.ToString());
                }
            }

            // Calcule du modulo par blocs
            int intBloc = 0;

            // The digit string is too long for an int, so the remainder is computed in chunks.
            // Take up to 9 digits, reduce them mod 97, and put the remainder (at most 2 digits) in
            // front of the rest. This keeps every chunk within int range, and the final remainder
            // equals the remainder of the whole number.
            while (tmpIban.Length > 0)
            {
                if (tmpIban.Length >= 9)
                {
                    int.TryParse(tmpIban.Substring(0, 9), out intBloc);
                }
                else
                {
                    int.TryParse(tmpIban, out intBloc);
                }
                intBloc = intBloc % 97;

                // With fewer than 10 characters left, the chunk just parsed was the whole rest of
                // the string, so the loop ends on that remainder.
                if (tmpIban.Length >= 10)
                {
                    tmpIban = intBloc.ToString() + tmpIban.Substring(9);
                }
                else
                {
                    tmpIban = "";
                }
            }

            // Vérification si le modulo est égal à 1
            return intBloc == 1;
        }

        public BRIDATOMetierPaieExpert.Erreur VerifierDoublonsIban(int idSal,string iban)
        {
            if (!string.IsNullOrEmpty(iban))
            {
                // The employee's own id is left out. The comparison is exact, so the same IBAN
                // written with different spacing or letter case does not match.
                BRIDATOEnrSalarie[] sals = RecupererSalaries().Where(s => (s.idId != idSal) && (s.sIban == iban)).ToArray();
                if (sals.Any())
                {
                    string message = "Des salariés ont le même IBAN : Matricule ";
                    for (int i = 0; i < sals.Length; i++)
                        message += (i > 0 ? "," + sals[i].sMatricule : sals[i].sMatricule) + " ";
                    return new BRIDATOMetierPaieExpert.Erreur(message);
                }
            }
            // An Erreur built without arguments means that no duplicate was found.
            return new BRIDATOMetierPaieExpert.Erreur();
        }


        /// <summary>
        /// Vérifie les informations que l'on souhaite renseigner pour le salarié.
        /// </summary>
        /// <param name="salarie">Objet de type BRIDATOSalarie possédant les informations du salarié.</param>
        /// <returns>Un indicateur nous informant si les informations du salarié que l'on souhaite renseigner sont valides.</returns>
        public List<BRIDATOMetierPaieExpert.Erreur> VerifierSalarie(BRIDATOSalarie salarie, bool estSaisieEnLot = false)
        {
            List<BRIDATOMetierPaieExpert.Erreur> listeErreurs = new List<BRIDATOMetierPaieExpert.Erreur>();

            // With estSaisieEnLot set, most checks are skipped. Only the banking checks and the
            // IBAN and BIC length checks always run.
            if (salarie == null && !estSaisieEnLot)
            {
                listeErreurs.Add(new BRIDATOMetierPaieExpert.Erreur("Salarié invalide."));
                return listeErreurs;
            }

            if (string.IsNullOrWhiteSpace(salarie.sMatricule) && !estSaisieEnLot)
            {
                listeErreurs.Add(new BRIDATOMetierPaieExpert.Erreur("Matricule manquant.", "sMatricule"));
            }

            if (string.IsNullOrWhiteSpace(salarie.sTitre) && !estSaisieEnLot)
            {
                listeErreurs.Add(new BRIDATOMetierPaieExpert.Erreur("Civilité du salarié manquante.", "sTitre"));
            }

            if (string.IsNullOrWhiteSpace(salarie.sPrenom) && !estSaisieEnLot)
            {
                listeErreurs.Add(new BRIDATOMetierPaieExpert.Erreur("Prénom du salarié manquant.", "sPrenom"));
            }

            if (string.IsNullOrWhiteSpace(salarie.sNomNaissance) && !estSaisieEnLot)
            {
                listeErreurs.Add(new BRIDATOMetierPaieExpert.Erreur("Nom manquant", "Nom"));
            }

            if (string.IsNullOrWhiteSpace(salarie.dDateNaissance) && !estSaisieEnLot)
            {
                listeErreurs.Add(new BRIDATOMetierPaieExpert.Erreur("Date de naissance du salarié manquante.", "dDateNaissance"));
            }

            // The postal code is required only when no country is given, which matches the
            // foreign-address case in VerifierPays.
            if (string.IsNullOrWhiteSpace(salarie.sPays) && string.IsNullOrWhiteSpace(salarie.sCodePostal) && !estSaisieEnLot)
            {
                listeErreurs.Add(new BRIDATOMetierPaieExpert.Erreur("Code postal du salarié manquant.", "sCodePostal"));
            }

            if (string.IsNullOrWhiteSpace(salarie.sVille) && !estSaisieEnLot)
            {
                listeErreurs.Add(new BRIDATOMetierPaieExpert.Erreur("Ville du salarié manquante.", "sVille"));
            }

            if (string.IsNullOrWhiteSpace(salarie.sNumLibVoie) && !estSaisieEnLot)
            {
                listeErreurs.Add(new BRIDATOMetierPaieExpert.Erreur("Le n° de la rue dans l'adresse n'a pas été renseigné.", "sNumLibVoie"));
            }

            //&nbsp;[5]. Vérifie si le NIR est valide. (méthode VerifierNir)
            if (!estSaisieEnLot)
            {
                listeErreurs.AddRange(VerifierNir(salarie));
            }

            //&nbsp;[6]. Vérifie si la date de naissance saisie est valide (méthode VerifierDateNaissance)
            if (!estSaisieEnLot)
            {
                listeErreurs.AddRange(VerifierDateNaissance(salarie));
            }

            //&nbsp;[7]. Vérifie les informations relatives au département du salarié (méthode VerifierDepartement)
            if (!estSaisieEnLot)
            {
                listeErreurs.AddRange(VerifierDepartement(salarie.sDepartNaissance));
            }

            //&nbsp;[11]. Vérifie si les informations du département de naissance sont cohérentes (méthode VerifierVilleNaissance)
            if (!estSaisieEnLot)
            {
                listeErreurs.AddRange(VerifierVilleNaissance(salarie.sLieuNaissance, salarie.sDepartNaissance, salarie.PaysNaissance));
            }

            // [16] Vérifie les informations du pays (méthode VerifierPays)
            if (!estSaisieEnLot)
            {
                listeErreurs.AddRange(VerifierPays(salarie.sPays, salarie.sCodeDistriEtranger, salarie.sCodePostal));
            }

            // [18] Vérifie les informations de la banque (méthode VerifierBanques)
            listeErreurs.AddRange(VerifierBanques(salarie));

            // [19] Vérifie la longueur de la date de naissance du salarié
            if (!string.IsNullOrWhiteSpace(salarie.dDateNaissance) && salarie.dDateNaissance.Length != 8 && !estSaisieEnLot)
            {
                listeErreurs.Add(new BRIDATOMetierPaieExpert.Erreur("La longueur de la date de naissance du salarié est incorrecte, elle doit être composé de 8 chiffres", "dDateNaissance"));
            }

            // [20] Vérifie la longueur de l'e-mail du salarié
            if (!string.IsNullOrWhiteSpace(salarie.sEmail) && salarie.sEmail.Length < 6 && !estSaisieEnLot)
            {
                listeErreurs.Add(new BRIDATOMetierPaieExpert.Erreur("La longueur de l'email du salarié est incorrecte.", "sEmail"));
            }

            // [21] Vérifie la longueur du code postal du salarié
            if (!string.IsNullOrWhiteSpace(salarie.sCodePostal) && salarie.sCodePostal.Length != 5 && !estSaisieEnLot)
            {
                listeErreurs.Add(new BRIDATOMetierPaieExpert.Erreur("La longueur du code postal du salarié est incorrecte.", "sCodePostal"));
            }

            // [22] Vérifie la longueur de l'IBAN de la banque du salarié
            if (!string.IsNullOrWhiteSpace(salarie.sIban) && salarie.sIban.Length < 15)
            {
                listeErreurs.Add(new BRIDATOMetierPaieExpert.Erreur("La longueur de l'IBAN de la banque est incorrecte, merci de saisir au minimum 15 caractères", "sIban"));
            }

            // [23] Vérifie la longueur du BIC de la banque du salarié
            if (!string.IsNullOrWhiteSpace(salarie.sBic) && salarie.sBic.Length < 8)
            {
                listeErreurs.Add(new BRIDATOMetierPaieExpert.Erreur("La longueur du BIC de la banque est incorrecte, merci de saisir au minimum 8 caractères", "sBic"));
            }

            //&nbsp;[24]. Vérification de la valeur du sexe du salarié
            if (!metierCommon.VerifierValeurDansSegment(SegmentSexe, salarie.sTitre) && !estSaisieEnLot)
            {
                listeErreurs.Add(new BRIDATOMetierPaieExpert.Erreur($"{salarie.sTitre} n'est pas une valeur valide pour la civilité du salarié", "sTitre"));
            }

            //&nbsp;[25]. Vérification de la valeur du pays de naissance du salarié
            if (!metierCommon.VerifierValeurDansSegment(SegmentPaysNaissance, salarie.sPaysNaissance) && !estSaisieEnLot)
            {
                listeErreurs.Add(new BRIDATOMetierPaieExpert.Erreur($"{salarie.sPaysNaissance} n'est pas une valeur valide pour le pays de naissance du salarié", "sPaysNaissance"));
            }

            // [26] Vérification de la valeur du pays
            if (!metierCommon.VerifierValeurDansSegment(SegmentPays, salarie.sPays) && !estSaisieEnLot)
            {
                listeErreurs.Add(new BRIDATOMetierPaieExpert.Erreur($"{salarie.sPays} n'est pas une valeur valide pour le pays de naissance du salarié", "sPays"));
            }

            //&nbsp;[27]. Vérification de la valeur de la nationalité du salarié
            if (!metierCommon.VerifierValeurDansSegment(SegmentPaysNationalite, salarie.sPaysNatio) && !estSaisieEnLot)
            {
                listeErreurs.Add(new BRIDATOMetierPaieExpert.Erreur($"{salarie.sPaysNatio} n'est pas une valeur valide pour la nationalité", "sPaysNatio"));
            }

            // [28] Vérification de la valeur du statut fiscal à l'étranger du salarié
            if (!metierCommon.VerifierValeurDansSegment(SegmentStatutFiscalEtranger, salarie.sStatutFiscalEtranger) && !estSaisieEnLot)
            {
                listeErreurs.Add(new BRIDATOMetierPaieExpert.Erreur($"{salarie.sStatutFiscalEtranger} n'est pas une valeur valide pour le statut fiscal à l'étranger", "sStatutFiscalEtranger"));
            }

            // [29] Vérification de la valeur du cumul emploi retraite du salarié
            if (!metierCommon.VerifierValeurDansSegment(SegmentCumulEmploiRetraite, salarie.sCumulEmploiRetraite) && !estSaisieEnLot)
            {
                listeErreurs.Add(new BRIDATOMetierPaieExpert.Erreur($"{salarie.sCumulEmploiRetraite} n'est pas une valeur valide pour le cumul emploi retraite", "sCumulEmploiRetraite"));
            }

            // [30] Vérification de la situation familiale du salarié
            if (!string.IsNullOrWhiteSpace(salarie.sSituFam) && !RecupererListeSituationFamiliale().ContainsKey(salarie.sSituFam) && !estSaisieEnLot)
            {
                listeErreurs.Add(new BRIDATOMetierPaieExpert.Erreur($"La valeur {salarie.sSituFam} pour la situation familiale est incorrecte", "sSituFam"));
            }

            // [31] Vérification de la domiciliation fiscale du salarié
            if (!string.IsNullOrWhiteSpace(salarie.sDomiFiscale) && !RecupererListeDomiciliationFiscale().ContainsKey(salarie.sDomiFiscale) && !estSaisieEnLot)
            {
                listeErreurs.Add(new BRIDATOMetierPaieExpert.Erreur($"La valeur {salarie.sDomiFiscale} pour la domiciliation fiscale est incorrecte", "sDomiFiscale"));
            }

            // [32] Vérification du mode de règlement du salarié
            if (!string.IsNullOrWhiteSpace(salarie.sReglement) && !RecupererListeReglement().ContainsKey(salarie.sReglement) && !estSaisieEnLot)
            {
                listeErreurs.Add(new BRIDATOMetierPaieExpert.Erreur($"La valeur {salarie.sReglement} pour le mode de règlement est incorrecte", "sReglement"));
            }

            // [33] Vérification du type de titre de séjour du salarié
            if (!string.IsNullOrWhiteSpace(salarie.sTypeTitreSejour) && !RecupererListeTypeTitreSejour().ContainsKey(salarie.sTypeTitreSejour) && !estSaisieEnLot)
            {
                listeErreurs.Add(new BRIDATOMetierPaieExpert.Erreur($"La valeur {salarie.sTypeTitreSejour} pour le type de titre de séjour est incorrecte", "sTypeTitreSejour"));
            }

            // [34] Vérification que le matricule n'est pas en doublon
            if (!string.IsNullOrEmpty(salarie.sMatricule) && !estSaisieEnLot && tableSalarie.RecupererTous().Any(s => (s.sMatricule == salarie.sMatricule) && (s.idId != salarie.idId)))
            {
                listeErreurs.Add(new BRIDATOMetierPaieExpert.Erreur("Numéro de matricule déjà existant", "sMatricule"));
            }

            // [35] Vérification que le matricule n'a pas d'espaces avant ou après.
            if (salarie.sMatricule?.Trim() != salarie.sMatricule && !estSaisieEnLot)
            {
                listeErreurs.Add(new BRIDATOMetierPaieExpert.Erreur("Veuillez retirer les espaces avant et après le matricule", "sMatricule"));
            }

            return listeErreurs;
        }

        /// <summary>
        /// Sauvegarde un salarié dans la base de données.
        /// </summary>
        /// <param name="salarie">L'objet BRIDATOSalarie à sauvegarder.</param>
        /// <returns>L'identifiant de l'élément sauvegardé.</returns>
        public int SauvegarderSalarie(BRIDATOSalarie salarie)
        {
            // Only the first error is raised, with its field. Later errors are not reported to the
            // caller.
            List<BRIDATOMetierPaieExpert.Erreur> listeErreurs = VerifierSalarie(salarie);
            if (listeErreurs.Count == 0)
            {
                return tableSalarie.Sauvegarder(new[] { salarie })[0].idId;
            }

            throw new BRIDATOMetierPaieExpert.Erreur.BRIDATOErreurException(
                    listeErreurs[0].Message, listeErreurs[0].Champ);
        }

        /// <summary>
        /// Sauvegarde des salariés dans la base de données.
        /// </summary>
        /// <param name = "salaries">Les objets BRIDATOSalarie à sauvegarder.</param>
        public void SauvegarderSalaries(BRIDATOSalarie[] salaries)
        {
            // Vérifie si le tableau de salaries n'est pas vide avant de sauvegarder
            if (salaries.Length == 0)
            {
                return;
            }

            // Vérifie les informations pour chaque salarie
            foreach (BRIDATOSalarie salarie in salaries)
            {
                // Batch mode runs the reduced check set. The field name in the exception is
                // prefixed with "IDSAL-<id>-" so the caller can find the failing row.
                List<BRIDATOMetierPaieExpert.Erreur> listeErreurs = VerifierSalarie(salarie,true);
                if (listeErreurs.Count > 0)
                {
                    throw new BRIDATOMetierPaieExpert.Erreur.BRIDATOErreurException(
                        listeErreurs[0].Message,
                        $"IDSAL-{salarie.idId}-{listeErreurs[0].Champ}");
                }
            }

            // Sauvegarde des salariés sélectionnés
            tableSalarie.Sauvegarder(salaries);
        }

        /// <summary>
        /// Ajoute un salarié dans la base de données.
        /// </summary>
        /// <param name="salarie">L'objet BRIDATOSalarie à ajouter.</param>
        /// <returns>L'identifiant de l'élément ajouté.</returns>
        public int AjouterSalarie(BRIDATOSalarie salarie)
        {
            // Saves without calling VerifierSalarie.
            return tableSalarie.Sauvegarder(new[] { salarie })[0].idId;
        }

        /// <summary>
        /// Supprime un salarié dans la base de données.
        /// </summary>
        /// <param name="salarieID">L'identifiant du salarié à supprimer.</param>
        public void SupprimerSalarie(int salarieID)
        {
            DateTime debutDePeriode = RecupererPeriodePaie();
            BRIDATOEnrContrat[] contrats = tableContrat.RecupererParSalarie(salarieID);
            int nbContratsNonSortis = 0;

            foreach (BRIDATOEnrContrat c in contrats)
            {
                DateTime? dateSortie = BRIDATODate.DateChaineVersDateTimeNullable(c.dDateSortie);

                // Contracts that ended before the current period do not count. Contracts with no
                // exit date, or an exit within or after the period, count as not ended.
                if (dateSortie != null && dateSortie < debutDePeriode)
                {
                    continue;
                }

                nbContratsNonSortis++;
            }

            if (nbContratsNonSortis > 0)
            {
                throw new Exception("Impossible de supprimer ce salarié, ce dernier possède encore des contrats actifs.");
            }

            tableSalarie.DeleteEnregistrement(salarieID);
        }

        /// <summary>
        /// Récupère les ayants droits d'un salarié.
        /// </summary>
        /// <param name="salarieID">L'identifiant du salarié pour lequel récupérer les ayants droits.</param>
        /// <returns>Un tableau d'objets BRIDATOEnrAyant_droit représentant les ayants droits du salarié.</returns>
        internal BRIDATOEnrAyant_droit[] RecupererAyantsDroitDuSalarie(int salarieID)
        {
            return tableAyantDroit.RecupererParSalarie(salarieID);
        }

        /// <summary>
        /// Récupère les ayants droits d'un salarié en entité.
        /// </summary>
        /// <param name="salarieID">L'identifiant du salarié pour lequel récupérer les ayants droits.</param>
        /// <returns>Un tableau d'entités BRIDATOAyantDroit représentant les ayants droits du salarié.</returns>
        public BRIDATOAyantDroit[] RecupererAyantsDroitDuSalarieEnEntite(int salarieID)
        {
            return RecupererAyantsDroitDuSalarie(salarieID).Select(enr => new BRIDATOAyantDroit(enr)).ToArray();
        }

        /// <summary>
        /// Récupère un ayant droit à partir de l'identifiant de l'ayant droit entré en paramètre.
        /// </summary>
        /// <param name="ayantDroitID">L'identifiant de l'ayant droit.</param>
        /// <returns>L'ayant droit correspondant à l'identifiant entré en paramètre.</returns>
        public BRIDATOEnrAyant_droit RecupererAyantDroit(int ayantDroitID)
        {
            return tableAyantDroit.SelectUnEnregistrement(ayantDroitID);
        }

        /// <summary>
        /// Sauvegarde un ayant droit.
        /// </summary>
        /// <param name="ayantDroit">L'ayant droit à sauvegarder.</param>
        /// <exception cref="BRIDATOException">Une erreur se produit si l'ayant droit que l'on souhaite renseigner n'est pas valide.</exception>
        public void SauvegarderAyantDroit(BRIDATOAyantDroit ayantDroit)
        {
            if (ayantDroit == null)
            {
                throw new BRIDATOException("Ayant droit invalide");
            }

            // Dates are stored as 8-character strings and NIRs as 15 characters. Blank values pass
            // every length check.
            if (!string.IsNullOrWhiteSpace(ayantDroit.dDateNaissance) && ayantDroit.dDateNaissance.Length != 8)
            {
                throw new BRIDATOException("La longueur de la date de naissance de l'ayant droit est incorrecte");
            }

            if (!string.IsNullOrWhiteSpace(ayantDroit.sNirRattachement) && ayantDroit.sNirRattachement.Length != 15)
            {
                throw new BRIDATOException("La longueur du numéro de sécurité sociale de rattachement de l'ayant droit est incorrecte");
            }

            if (!string.IsNullOrWhiteSpace(ayantDroit.sNirOuvrantDroit) && ayantDroit.sNirOuvrantDroit.Length != 15)
            {
                throw new BRIDATOException("La longueur du numéro de sécurité sociale de l'ouvrant droit de l'ayant droit est incorrecte");
            }

            if (!string.IsNullOrWhiteSpace(ayantDroit.dDateDebutRatt) && ayantDroit.dDateDebutRatt.Length != 8)
            {
                throw new BRIDATOException("La longueur de la date de début de rattachement de l'ayant droit est incorrecte");
            }

            if (!string.IsNullOrWhiteSpace(ayantDroit.dDateFinRatt) && ayantDroit.dDateFinRatt.Length != 8)
            {
                throw new BRIDATOException("La longueur de la date de fin de rattachement de l'ayant droit est incorrecte");
            }

            // Start and end of the attachment are compared only when both are given. Equal dates
            // pass.
            if (!string.IsNullOrWhiteSpace(ayantDroit.dDateDebutRatt) && !string.IsNullOrWhiteSpace(ayantDroit.dDateFinRatt) &&
                    BRIDATODate.DateChaineVersDateTime(ayantDroit.dDateDebutRatt) > BRIDATODate.DateChaineVersDateTime(ayantDroit.dDateFinRatt))
            {
                throw new BRIDATOException("La date de début de rattachement de l'ayant droit doit être antérieure à la date de fin de rattachement");
            }

            // Type and sex must belong to their declaration segments. The checks run before
            // saving, so an invalid value throws before anything is written.
            if (!metierCommon.VerifierValeurDansSegment(SegmentTypeAyantDroit, ayantDroit.sType))
            {
                throw new BRIDATOException("Le segment S21.G00.73.003 ne possede pas la valeur " + ayantDroit.sType);
            }

            if (!metierCommon.VerifierValeurDansSegment(SegmentSexe, ayantDroit.sSexe))
            {
                throw new BRIDATOException("Le segment S21.G00.30.005 ne possede pas la valeur " + ayantDroit.sSexe);
            }

            tableAyantDroit.Sauvegarder(new[] { ayantDroit });
        }

        /// <summary>
        /// Supprime tous les ayants droit d'un salarié.
        /// </summary>
        /// <param name="salarieID">L'identifiant du salarié.</param>
        public void SupprimerAyantsDroitDuSalarie(int salarieID)
        {
            // Deletes exactly the records read for this employee at call time.
            tableAyantDroit.DeleteEnregistrements(RecupererAyantsDroitDuSalarie(salarieID));
        }

        /// <summary>
        /// Supprime un ayant droit à partir de l'identifiant de l'ayant droit entré en paramètre.
        /// </summary>
        /// <param name="ayantDroitID">L'identifiant de l'ayant droit.</param>
        public void SupprimerAyantDroit(int ayantDroitID)
        {
            tableAyantDroit.DeleteEnregistrement(ayantDroitID);
        }

        public ListesDsnSalarie RecupererListesDsnSal()
        {
            // Récupère les segments pour les salariés
            BRIDATOEnrDsn_controle[] segments = metierCommon.RecupererSegments(codesSegmentsDsnListeSal);
            Dictionary<string, Dictionary<string, string>> valeursDesSegments = metierCommon.RecupererValeursDesSegmentsGroupeesParCodeSegment(segments.ToList());

            // Returns an empty dictionary when the segment was not loaded or has no values, so
            // every property of ListesDsnSalarie is non-null.
            Dictionary<string, string> recupererListeDsnSelonSegment(string codeSegment)
            {
                if (segments.FirstOrDefault(s => s.sSegment == codeSegment) == null ||
                    !valeursDesSegments.ContainsKey(codeSegment))
                {
                    return new Dictionary<string, string>();
                }

                return valeursDesSegments.FirstOrDefault(s => s.Key == codeSegment).Value;
            }

            return new ListesDsnSalarie()
            {
                Pays = recupererListeDsnSelonSegment(SegmentPays),
                StatutFiscalEtranger = recupererListeDsnSelonSegment(SegmentStatutFiscalEtranger),
                StatutBoeth = recupererListeDsnSelonSegment(SegmentStatutBOETH),
                PaysNaissance = recupererListeDsnSelonSegment(SegmentPaysNaissance),
                PaysNationalite = recupererListeDsnSelonSegment(SegmentPaysNationalite),
                Sexe = recupererListeDsnSelonSegment(SegmentSexe),
                TypeAyantDroit = recupererListeDsnSelonSegment(SegmentTypeAyantDroit),
            };
        }

        /// <summary>
        /// Récupère la liste des sexes du segment S21.G00.30.005
        /// </summary>
        /// <returns>Dictionnaire possédant la clé et la valeur des sexes du segment S21.G00.30.005</returns>
        public Dictionary<string, string> RecupererListeSexe()
        {
            return metierCommon.RecupererValeursduSegment(SegmentSexe);
        }

        /// <summary>
        /// Récupère la liste des pays de naissances du segment S21.G00.30.015
        /// </summary>
        /// <returns>Dictionnaire possédant la clé et la valeur des pays du segment S21.G00.30.015</returns>
        public Dictionary<string, string> RecupererListePaysNaissance()
        {
            return metierCommon.RecupererValeursduSegment(SegmentPaysNaissance);
        }

        /// <summary>
        /// Récupère la liste des pays de nationalités du segment S21.G00.30.013
        /// </summary>
        /// <returns>Dictionnaire possédant la clé et la valeur des pays du segment S21.G00.30.013</returns>
        public Dictionary<string, string> RecupererListePaysNationalite()
        {
            return metierCommon.RecupererValeursduSegment(SegmentPaysNationalite);
        }

        /// <summary>
        /// Récupère la liste des pays du segment S21.G00.30.011
        /// </summary>
        /// <returns>Dictionnaire possédant la clé et la valeur des pays du segment S21.G00.30.011</returns>
        public Dictionary<string, string> RecupererListePays()
        {
            return metierCommon.RecupererValeursduSegment(SegmentPays);
        }

        /// <summary>
        /// Récupère la liste des codes postaux du segment S21.G00.30.009
        /// </summary>
        /// <returns>Dictionnaire possédant la clé et la valeur des codes postaux du segment S21.G00.30.009</returns>
        public Dictionary<string, string> RecupererListeCodePostal()
        {
            return metierCommon.RecupererValeursduSegment(SegmentCodePostal);
        }

        /// <summary>
        /// Récupère la liste des statuts fiscaux étrangers du segment S21.G00.30.022
        /// </summary>
        /// <returns>Dictionnaire possédant la clé et la valeur des statuts fiscaux étrangers du segment S21.G00.30.022</returns>
        public Dictionary<string, string> RecupererListeStatutFiscalEtranger()
        {
            return metierCommon.RecupererValeursduSegment(SegmentStatutFiscalEtranger);
        }

        /// <summary>
        /// Récupère la liste des statuts BOETH du segment S21.G00.40.072
        /// </summary>
        /// <returns>Dictionnaire possédant la clé et la valeur des statuts BOETH du segment S21.G00.40.072</returns>
        public Dictionary<string, string> RecupererListeStatutBOETH()
        {
            return metierCommon.RecupererValeursduSegment(SegmentStatutBOETH);
        }

        /// <summary>
        /// Récupère la liste des domiciliations fiscales.
        /// </summary>
        /// <returns>Dictionnaire possédant la clé et la valeur des domiciliations fiscales</returns>
        public Dictionary<string, string> RecupererListeDomiciliationFiscale()
        {
            return new Dictionary<string, string>()
            {
                {"13", "France Métropolitaine"},
                {"23", "Guadeloupe Réunion Martinique"},
                {"33", "Guyane Mayotte" },
                {"99", "Autres" }
            };
        }

        /// <summary>
        /// Récupère la liste des cumuls emplois retraites du segment S21.G00.30.023
        /// </summary>
        /// <returns>Dictionnaire possédant la clé et la valeur des cumuls emplois retraites du segment S21.G00.30.023</returns>
        public Dictionary<string, string> RecupererListeCumulEmploiRetraite()
        {
            return metierCommon.RecupererValeursduSegment(SegmentCumulEmploiRetraite);
        }

        /// <summary>
        /// Récupère la liste des situations familiales.
        /// </summary>
        /// <returns>Dictionnaire des situations familiales où la clé est le code de situation familiale et la valeur est le libellé de la situation familiale correspondante.</returns>
        public Dictionary<string, string> RecupererListeSituationFamiliale()
        {
            return new Dictionary<string, string>()
            {
                {"01", "Célibataire"},
                {"02", "Marié(e)"},
                {"03", "Divorcé(e)"},
                {"04", "Séparé(e)"},
                {"05", "Veuf / Veuve"},
                {"06", "Vie maritale"},
                {"07", "Pacs"},
                {"90", "Non connue"},
                {"91", "Non applicable pour le salarié concerné"}
            };
        }

        /// <summary>
        /// Récupère la liste des modes de règlement disponibles.
        /// </summary>
        /// <returns>Dictionnaire des modes de règlement où la clé est le code de mode de règlement et la valeur est le libellé du mode de règlement correspondant.</returns>
        public Dictionary<string, string> RecupererListeReglement()
        {
            return new Dictionary<string, string>()
            {
                {"01", "Virement"},
                {"02", "Chèque"},
                {"03", "Espèce"},
            };
        }

        /// <summary>
        /// Récupère la liste des types de titres de séjour disponibles.
        /// </summary>
        /// <returns>Dictionnaire des types de titres de séjour où la clé est le code du type de titre de séjour et la valeur est le libellé du type de titre de séjour correspondant.</returns>
        public Dictionary<string, string> RecupererListeTypeTitreSejour()
        {
            return new Dictionary<string, string>()
            {
                {"01", "Visa"},
                {"02", "Carte de séjour"},
            };
        }

        /// <summary>
        /// Récupère la liste des segments pour les ayants droit.
        /// </summary>
        /// <returns>Dictionnaire des segments pour les ayants droit où la clé est le code du segment et la valeur est le libellé du segment correspondant.</returns>
        public Dictionary<string, string> RecupererListeTypeAyantDroit()
        {
            return metierCommon.RecupererValeursduSegment(SegmentTypeAyantDroit);
        }

        /// <summary>
        /// Vérifie si les informations du NIR du salarié sont correctes.
        /// </summary>
        /// <param name="salarie">Le salarié à vérifier.</param>
        /// <returns>Une liste d'erreurs de type <see cref="BRIDATOMetierPaieExpert.Erreur"/>.</returns>
        public List<BRIDATOMetierPaieExpert.Erreur> VerifierNir(BRIDATOSalarie salarie)
        {
            List<BRIDATOMetierPaieExpert.Erreur> listeErreurs = new List<BRIDATOMetierPaieExpert.Erreur>();
            if (string.IsNullOrWhiteSpace(salarie.sNir))
            {
                listeErreurs.Add(new BRIDATOMetierPaieExpert.Erreur("le numéro de sécurité sociale doit être renseigné", "sNir"));
                return listeErreurs;
            }

            // Seven characters are the minimum that makes the Substring calls below safe:
            // positions 1-2 (year), 3-4 (month) and 5-6 (department).
            if (salarie.sNir.Length < 7)
            {
                listeErreurs.Add(new BRIDATOMetierPaieExpert.Erreur("Le numéro de sécurité sociale est incomplet", "sNir"));
                return listeErreurs;
            }


            // [1]. Vérifier que la clé de sécurité sociale correspond à la civilité du salarié
            if (salarie.PaysNatio == CodePaysNationaliteFrancaise)
            {
                // The second character of the civility code is compared with the first NIR digit.
                // For example, civility "01" must go with a NIR starting with "1". The check
                // applies only to French nationality and to civility codes of at least two
                // characters.
                if (salarie.sTitre?.Length >= 2 &&
                    salarie.sTitre.Substring(1, 1) != salarie.sNir.Substring(0, 1))
                    listeErreurs.Add(new BRIDATOMetierPaieExpert.Erreur("Le numéro de sécurité sociale est incohérent avec la civilité du salarié", "sNir"));
            }

            if (!string.IsNullOrWhiteSpace(salarie.dDateNaissance))
            {
                // [2]. Vérifie que l'année de naissance correspond aux deux chiffres de la clé de sécurité sociale
                DateTime dateConvertie = BRIDATODate.DateChaineVersDateTime(salarie.dDateNaissance);
                // The year is reduced to two digits, so a birth year ending in 85 must match NIR
                // characters "85".
                if ((dateConvertie.Year % 100).ToString("D2") != salarie.sNir.Substring(1, 2))
                {
                    listeErreurs.Add(new BRIDATOMetierPaieExpert.Erreur(BRIDATOMetierPaieExpert.TypeErreur.erreur, "Le numéro de sécurité sociale est incohérent avec l'année de naisssance du salarié", "sNir"));
                }

                // [3]. Vérifie que le mois de naissance correspond aux 3e et 4e chiffres de la date dans la clé de sécurité sociale
                if (dateConvertie.Month.ToString("D2") != salarie.sNir.Substring(3, 2))
                {
                    listeErreurs.Add(new BRIDATOMetierPaieExpert.Erreur(BRIDATOMetierPaieExpert.TypeErreur.erreur, "Le numéro de sécurité sociale est incohérent avec le mois de naisssance du salarié", "sNir"));
                }

                // [12]. Vérifie la correspondance entre la date de naissance, le lieu de naissance et la clé de sécurité sociale
                if (dateConvertie.Year >= 1976 && salarie.sDepartNaissance == "20" ||
                    dateConvertie.Year < 1976 && (salarie.sDepartNaissance == "2A" || salarie.sDepartNaissance == "2B"))
                {
                    listeErreurs.Add(new BRIDATOMetierPaieExpert.Erreur(BRIDATOMetierPaieExpert.TypeErreur.erreur, "Les valeurs 2A et 2B ne sont acceptées que pour les personnes nées à partir de 1976 tandis que la valeur 20 n'est acceptée que pour les personnes nées avant 1976.", "sNir"));
                }
            }

            // [4]. Vérifie si le département de naissance correspond aux 6e et 7e chiffres de la clé de sécurité sociale
            if (salarie.sDepartNaissance != salarie.sNir.Substring(5, 2))
            {
                listeErreurs.Add(new BRIDATOMetierPaieExpert.Erreur(BRIDATOMetierPaieExpert.TypeErreur.erreur, "Le numéro de sécurité sociale est incohérent avec le département de naisssance du salarié", "sNir"));
            }


            // [9]. Vérifie si le NIR est valide en fonction des deux derniers chiffres (CleNir)
            if (salarie.sNir.Length == 15 && salarie.sNir.Substring(13, 2) != CalculerCleNir(salarie.sNir))
            {
                listeErreurs.Add(new BRIDATOMetierPaieExpert.Erreur(BRIDATOMetierPaieExpert.TypeErreur.erreur, "Le numéro de sécurité sociale n'est pas cohérent avec sa clé", "sNir"));
            }

            // [36] Vérifie que le NIR n'est pas déjà renseigné pour un autre salarié dans le dossier
            listeErreurs.AddRange(VerifierDoublonNir(salarie.sNir, salarie.idId));

            return listeErreurs;
        }

        /// <summary>
        /// Gère le NIR du salarié en le vérifiant ou en le générant si nécessaire.
        /// </summary>
        /// <param name="salarie">Le salarié à gérer.</param>
        /// <returns>Le NIR du salarié.</returns>
        public string GererNir(BRIDATOSalarie salarie)
        {
            // A NIR with no error is kept as it is. Any error, even only a duplicate, leads to a
            // rebuilt number.
            List<BRIDATOMetierPaieExpert.Erreur> listeErreurs = VerifierNir(salarie);

            if (listeErreurs.Count == 0)
            {
                return salarie.sNir;
            }

            return GenererNir(salarie);
        }

        /// <summary>
        /// Génère le NIR du salarié.
        /// </summary>
        /// <param name="salarie">Le salarié pour lequel générer le NIR.</param>
        /// <returns>Le NIR généré du salarié.</returns>
        private string GenererNir(BRIDATOSalarie salarie)
        {
            // Parts are concatenated without padding. Any missing civility, birth date or
            // department gives an empty part, so the result can be shorter than a real NIR.
            var aRetourner = $"{RecupererCodeSexe()}{RecupererAnneeEtMoisDeNaissance()}{RecupererCodeDepartementDeNaissance()}";

            // The order number (characters 7-12) is only reused from an existing NIR of at least
            // 13 characters. Only in that case is a key added; otherwise the result has no key.
            if (salarie.sNir?.Length >= 13)
            {
                aRetourner += salarie.sNir.Substring(7, 6);
                aRetourner += CalculerCleNir(aRetourner);
            }

            return aRetourner;

            // [Méthode locale] Récupère le code sexe du salarié en fonction de sa civilité.
            // Retourne "1" pour Monsieur et "2" pour Madame.
            string RecupererCodeSexe()
            {
                if (string.IsNullOrWhiteSpace(salarie.sTitre))
                {
                    return "";
                }

                // Parsing as a number drops leading zeros, so civility "01" gives sex digit "1". A
                // non-numeric civility makes long.Parse throw.
                return long.Parse(salarie.sTitre).ToString();
            }

            // [Méthode locale] Retourne l'année et le mois de naissance du salarié dans le format nécessaire pour le NIR.
            // Retourne un string composé des deux derniers chiffres de l'année de naissance du salarié et du mois de naissance sur deux chiffres.
            string RecupererAnneeEtMoisDeNaissance()
            {
                if (string.IsNullOrWhiteSpace(salarie.dDateNaissance))
                {
                    return "";
                }

                var dateNaissance = BRIDATODate.DateChaineVersDateTime(salarie.dDateNaissance);

                // Two-digit year followed by two-digit month. For example, a birth in March of a
                // year ending in 85 gives "8503".
                return $"{(dateNaissance.Year % 100):D2}{dateNaissance.Month:D2}";
            }

            // [Méthode locale] Retourne le code du département de naissance du salarié, ou une chaîne vide s'il n'est pas renseigné.
            string RecupererCodeDepartementDeNaissance()
            {
                return !string.IsNullOrWhiteSpace(salarie.sDepartNaissance) ? salarie.sDepartNaissance : "";
            }
        }

        /// <summary>
        /// Cette méthode calcule la clé du NIR à partir du numéro donné.
        /// </summary>
        /// <param name="nir">Le numéro NIR à partir duquel la clé doit être calculée.</param>
        /// <returns>La clé du NIR calculée sous forme de chaîne de caractères.</returns>
        public string CalculerCleNir(string nir)
        {
            var cle = "";

            if (nir.Length >= 13)
            {
                // Only the first 13 characters count. Any key already present at positions 13-14
                // is dropped before the computation.
                nir = nir.Substring(0, 13);
                var departement = nir.Substring(5, 2).ToUpper();

                // Characters 6-7 hold the department. 2A and 2B are swapped for digits so that the
                // 13 characters can be read as a long.
                nir = nir.Substring(0, 5) + GererDepartementCorse(departement) + nir.Substring(7, 6);

                // The key is 97 minus the 13-digit number mod 97, padded to two digits. A
                // remainder of 96 gives "01", a remainder of 0 gives "97". If the 13 characters
                // are not all digits after the Corsica swap, the key is "".
                cle = !long.TryParse(nir.Substring(0, 13), out long nirVal)
                    ? ""
                    : (97 - (nirVal % 97)).ToString("D2");
            }

            return cle;
        }

        /// <summary>
        /// Gère le cas spécifique des départements de la Corse en remplaçant les valeurs 2A et 2B par les valeurs 19 et 18.
        /// </summary>
        /// <param name="departement">Le numéro de département à gérer.</param>
        /// <returns>Le numéro de département géré avec les valeurs modifiées pour les départements de la Corse.</returns>
        private string GererDepartementCorse(string departement)
        {
            // 2A is computed as 19 and 2B as 18. Any other value, including lowercase input
            // already upper-cased by the caller, is returned as is.
            if (departement == "2A")
            {
                departement = "19";
            }
            else if (departement == "2B")
            {
                departement = "18";
            }

            return departement;
        }

        /// <summary>
        /// Vérifie et effectue des contrôles sur un département donné pour déterminer s'il est valide selon les critères spécifiés.
        /// </summary>
        /// <param name="departement">Le code du département à vérifier.</param>
        /// <returns>Une liste d'erreur concernant le département.</returns>
        public List<BRIDATOMetierPaieExpert.Erreur> VerifierDepartement(string departement)
        {
            List<BRIDATOMetierPaieExpert.Erreur> listeErreurs = new List<BRIDATOMetierPaieExpert.Erreur>();
            if (string.IsNullOrWhiteSpace(departement))
            {
                listeErreurs.Add(new BRIDATOMetierPaieExpert.Erreur("Département de naissance du salarié manquant", "sDepartNaissance"));
                return listeErreurs;
            }

            string erreurMsg = $"Le département '{departement}' n'est pas autorisé, veuillez renseigner un chiffre entre 1 et 99 ou 2A/2B pour la corse.";

            // [8]. Vérifie si le numéro de département est correct
            if (int.TryParse(departement, out var numDepartement))
            {
                // Le département est un numéro valide
                if (numDepartement > 99 || numDepartement < 1)
                {
                    // Le département n'existe pas
                    listeErreurs.Add(new BRIDATOMetierPaieExpert.Erreur(erreurMsg, "sDepartNaissance"));
                }
            }
            else if (departement != "2A" && departement != "2B")
            {
                // Le département n'est pas 2A ou 2B
                listeErreurs.Add(new BRIDATOMetierPaieExpert.Erreur(erreurMsg, "sDepartNaissance"));
            }

            return listeErreurs;
        }

        /// <summary>
        /// Vérifie les erreurs de naissance en fonction de la ville, du département et du pays de naissance.
        /// </summary>
        /// <param name="ville">La ville de naissance.</param>
        /// <param name="departement">Le département de naissance.</param>
        /// <param name="paysNaissance">Le pays de naissance.</param>
        /// <returns>Une liste d'erreur concernant la naissance du salarié.</returns>
        public List<BRIDATOMetierPaieExpert.Erreur> VerifierVilleNaissance(string ville, string departement, string paysNaissance)
        {
            List<BRIDATOMetierPaieExpert.Erreur> listeErreurs = new List<BRIDATOMetierPaieExpert.Erreur>();
            // With department 99, both place and country of birth are required. In every other
            // case only the place of birth is checked.
            if (departement == "99")
            {
                // [11]. Si le département de naissance est "99", les champs sLieuNaissance et sPaysNaissance doivent être renseignés. Sinon, ils sont facultatifs.
                if (string.IsNullOrWhiteSpace(ville) || string.IsNullOrWhiteSpace(paysNaissance))
                {
                    if (string.IsNullOrWhiteSpace(ville))
                    {
                        listeErreurs.Add(new BRIDATOMetierPaieExpert.Erreur("Lieu de naissance du salarié manquant.", "sLieuNaissance"));
                    }

                    if (string.IsNullOrWhiteSpace(paysNaissance))
                    {
                        listeErreurs.Add(new BRIDATOMetierPaieExpert.Erreur("Pays de naissance du salarié manquant.", "sPaysNaissance"));
                    }
                }

                return listeErreurs;
            }

            // [10]. Si le département de naissance n'est pas "99", le champ sLieuNaissance doit être renseigné.
            if (string.IsNullOrWhiteSpace(ville))
            {
                listeErreurs.Add(new BRIDATOMetierPaieExpert.Erreur("Lieu de naissance du salarié manquant.", "sLieuNaissance"));
            }

            return listeErreurs;
        }

        /// <summary>
        /// Récupère un tableau de documents pour les ressources humaines à partir d'une date donnée et d'un chemin complet.
        /// </summary>
        /// <param name="dateDebut">La date de début pour filtrer les documents.</param>
        /// <param name="cheminComplet">Indique si le chemin complet doit être utilisé ou non.</param>
        /// <returns>Un tableau d'objets BRIDATOEnrDoc_arbo_adr contenant les documents pour les ressources humaines.</returns>
        public BRIDATOEnrDoc_arbo_adr[] RecupererDocumentsADiffuser(DateTime dateDebut, bool cheminComplet = false)
        {
            // Initialize objects
            BRIDATOGedFiltre filtre = new BRIDATOGedFiltre
            {
                Criteres = true,
                filtreAvance = new BRIDATOGedFiltreAvance
                {
                    sDateDeb = BRIDATODate.DateTimeVersDateChaine(dateDebut),
                }
            };

            BRIDATOGedParamPlanDeClassement paramPlanDeClassement = new BRIDATOGedParamPlanDeClassement(filtre) { bModeIPaie = true };
            BRIDATOMetierGed metierGed = new BRIDATOMetierGed(cnxDia);
            BRIDATOEnrDoc_arbo_adr[] documents = new BRIDATOMetierGed(cnxDia).recupereListeDocument(cnxDia.adresseEnCours.idId, filtre, paramPlanDeClassement);

            // Initialize list
            List<BRIDATOEnrDoc_arbo_adr> documentsRh = new List<BRIDATOEnrDoc_arbo_adr>();

            foreach (BRIDATOEnrDoc_arbo_adr doc in documents)
            {
                // Documents carrying the DIFFUEMP criterion are left out. The comparison
                // ignores letter case.
                if (doc.criteres.Any(T => T.sCodeCritere.ToUpper() == "DIFFUEMP"))
                {
                    continue;
                }
                // The full classification label is resolved only when asked, and only for documents
                // linked to a contract. If resolution fails, the short label is used, or a placeholder
                // when the document has no node.
                if (cheminComplet && doc.criteres.FirstOrDefault(T => T.sCodeCritere.ToUpper() == "CTTRALLEVO" && !string.IsNullOrEmpty(T.sValeur)) != null)
                {
                    try
                    {
                        doc.oArboged.sLibelleComplet = metierGed.getLibelleFromArbogedid(doc.oArboged.idId);
                    }
                    catch
                    {
                        if (doc.oArboged == null)
                        {
                            doc.oArboged = new BRIDATOEnrArboged();
                            doc.oArboged.sLibelleComplet = "Plan de classement inconnu";
                        }
                        else
                        {
                            doc.oArboged.sLibelleComplet = doc.oArboged.sLibelle;
                        }
                    }
                }
                documentsRh.Add(doc);
            }
            return documentsRh.ToArray();
        }

        /// <summary>
        /// Regroupe les documents par contrats.
        /// </summary>
        /// <param name="documents">Tableau des documents à regrouper.</param>
        /// <returns>Un dictionnaire représentant les documents regroupés par contrats.</returns>
        public Dictionary<BRIDATOEnrContrat, List<BRIDATOEnrDoc_arbo_adr>> RegrouperDocumentsParContrat(BRIDATOEnrDoc_arbo_adr[] documents)
        {
            Dictionary<BRIDATOEnrContrat, List<BRIDATOEnrDoc_arbo_adr>> documentsUtilisables = new Dictionary<BRIDATOEnrContrat, List<BRIDATOEnrDoc_arbo_adr>>();

            if (documents == null || documents.Length == 0)
            {
                return documentsUtilisables;
            }

            List<int> ctts = new List<int>();

            // Retrieve contract IDs from documents
            foreach (BRIDATOEnrDoc_arbo_adr doc in documents)
            {
                // Only the first CTTRALLEVO value of each document is used. Non-numeric values are
                // skipped.
                string actPaieCtt = doc.criteres.Where(T => T.sCodeCritere == "CTTRALLEVO").Select(T => T.sValeur).FirstOrDefault();

                if (!string.IsNullOrEmpty(actPaieCtt) && int.TryParse(actPaieCtt, out int cttId))
                {
                    ctts.Add(cttId);
                }
            }

            // Remove duplicates
            ctts = ctts.Distinct().ToList();

            if (ctts.Count == 0)
            {
                return documentsUtilisables;
            }

            BRIDATOEnrContrat[] cttsSalaries = tableContrat.RecupererParListeCles(ctts);

            // Only contracts of employees whose e-mail belongs to a web user of the current file
            // with the payslip option can receive documents. With no such user, nothing is
            // returned.
            string[] emailsUtilisateurs = new BRIDATOTableWebuser_isuite(cnxDia).RecupererEmailsUtilisateursDuDossierSelonOptions(cnxDia.adresseEnCours, new[] { BRIDATOEnumOptionWeb.BULLETIN_PAIE });

            if (emailsUtilisateurs == null || emailsUtilisateurs.Length == 0)
            {
                return documentsUtilisables;
            }

            List<BRIDATOEnrContrat> cttsSalariesAvecUneAdrMaitresse = new List<BRIDATOEnrContrat>();
            // Contracts are grouped by the employee's e-mail, compared trimmed and
            // case-insensitively against the users' e-mails. Blank e-mails are dropped.
            var cttsGroupesParEmailSalarie = cttsSalaries.GroupBy(T => T.oSalarie.sEmail).Where(group => !string.IsNullOrEmpty(group.Key) && emailsUtilisateurs.Any(T => T.Trim().Equals(group.Key.Trim(), StringComparison.InvariantCultureIgnoreCase)));

            foreach (IGrouping<string, BRIDATOEnrContrat> groupe in cttsGroupesParEmailSalarie)
            {
                // A single contract for an e-mail is kept as is. When an e-mail has several
                // contracts, only those with sEmploisMultiples "02" are kept. If none has that
                // code, the e-mail receives nothing.
                if (groupe.Count() == 1)
                {
                    cttsSalariesAvecUneAdrMaitresse.Add(groupe.First());
                    continue;
                }

                IEnumerable<BRIDATOEnrContrat> pluriEmploi = groupe.Where(ctt => ctt.sEmploisMultiples == "02");
                cttsSalariesAvecUneAdrMaitresse.AddRange(pluriEmploi);
            }

            cttsSalaries = cttsSalariesAvecUneAdrMaitresse.ToArray();

            if (cttsSalaries.Length == 0)
            {
                return documentsUtilisables;
            }

            foreach (BRIDATOEnrDoc_arbo_adr document in documents)
            {
                string actPaie = document.criteres.Where(T => T.sCodeCritere == "CTTRALLEVO").Select(T => T.sValeur).FirstOrDefault();
                BRIDATOEnrContrat contratExiste = null;

                if (!string.IsNullOrEmpty(actPaie))
                {
                    // Contract ids are matched by their string form, so a criterion such as "0012"
                    // is not matched here even though it parsed as 12 above.
                    contratExiste = cttsSalaries.FirstOrDefault(T => T.idId.ToString() == actPaie);
                }

                if (contratExiste != null)
                {
                    // Keys are the contract instances from cttsSalaries, so each document lands
                    // under the same object as the others for that contract.
                    if (!documentsUtilisables.ContainsKey(contratExiste))
                    {
                        documentsUtilisables.Add(contratExiste, new List<BRIDATOEnrDoc_arbo_adr>(new[] { document }));
                    }
                    else
                    {
                        documentsUtilisables[contratExiste].Add(document);
                    }
                }
            }

            return documentsUtilisables;
        }

        /// <summary>
        /// Récupère la session web du salarié spécifié.
        /// </summary>
        /// <param name="idSalariePaie">L'identifiant du salarié.</param>
        /// <returns>La session web du salarié.</returns>
        /// <exception cref="Exception">Une exception est levée en cas d'erreur lors de la récupération du salarié ou de son accès web.</exception>
        public string RecupererSessionWebSalarie(long idSalariePaie)
        {
            BRIDATOEnrSalarie salarie = RecupererSalarie(idSalariePaie) ?? throw new Exception("Erreur lors de la récupération du salarié demandé");

            BRIDATOTableWebuser_isuite tableWeb = new BRIDATOTableWebuser_isuite(cnxDia);
            BRIDATOEnrWebuser_isuite web = tableWeb.RecupererUtilisateur(salarie.sEmail.Trim()) ?? throw new Exception("Erreur lors de la récupération de l'accès web lié à l'employé demandé");
            web.Options = tableWeb.RecupererOptions(web, cnxDia.adresseEnCours);

            // A token is issued only when the web user has the payslip option for the current
            // file. The employee id is passed in the token options as SAL_ID.
            if (web.Options.Contains((int)BRIDATOEnumOptionWeb.BULLETIN_PAIE))
            {
                // Sets the web user's address to the current file before the token is issued.
                web.idAdr = cnxDia.adresseEnCours.idId;
                Dictionary<string, string> options = new Dictionary<string, string>()
                {
                    {"SAL_ID", salarie.idId.ToString() }
                };

                return new BRIDATOTableWeb_identity(cnxDia).GenererJetonIdentification(web, BRIDATOEnumModeJeton.WEB, options).sUuid;
            }

            throw new Exception("Impossible d'ouvrir l'espace d'un salarié qui n'a pas encore été activé");
        }

        /// <summary>
        /// Convertit les enregistrements de salariés en objets BRIDATOSalarie et affecte les contrats correspondants à chaque salarié.
        /// </summary>
        /// <param name="enrsSalaries">Les enregistrements de salariés à convertir.</param>
        /// <param name="etabId">L'ID de l'établissement.</param>
        /// <param name="cttsDesSalaries">Les contrats des salariés, si disponibles.</param>
        /// <returns>Un tableau d'objets BRIDATOSalarie avec les contrats associés.</returns>
        internal BRIDATOSalarie[] ConvertirEnrsSalariesEnEntiteEtAffecterCtts(BRIDATOEnrSalarie[] enrsSalaries, int etabId = 0, IEnumerable<BRIDATOContrat> cttsDesSalaries = null)
        {
            var metierContrat = new BRIDATOMetierContrat(cnxDia);
            int[] idsSalaries = enrsSalaries.Select(enrSal => enrSal.idId).ToArray();
            // Contracts passed by the caller are used as given. Otherwise they are loaded once for
            // all employees, limited to the establishment when etabId is not 0.
            cttsDesSalaries = cttsDesSalaries ?? (etabId == 0
                ? metierContrat.RecupererContratsDesSalariesEnEntite(idsSalaries)
                : metierContrat.RecupererContratsDesSalariesDunEtablissementEnEntite(idsSalaries, etabId));

            return ConvertirEnrsSalariesEnEntite(enrsSalaries).Select(entiteSalarie =>
            {
                // Each employee receives only the contracts whose idIdSalarie matches. An employee
                // without contracts gets an empty list, never null.
                List<BRIDATOContrat> lesContratsDuSalarie = cttsDesSalaries.Where(ctt => ctt.idIdSalarie == entiteSalarie.idId).ToList();
                entiteSalarie.contrats = lesContratsDuSalarie;
                return entiteSalarie;
            }).ToArray();
        }

        /// <summary>
        /// Convertit un tableau d'enregistrements de salariés en un tableau d'entités de salariés.
        /// </summary>
        /// <param name="enrsSalaries">Le tableau d'enregistrements de salariés à convertir.</param>
        /// <returns>Un tableau d'entités de salariés correspondant aux enregistrements de salariés fournis.</returns>
        private BRIDATOSalarie[] ConvertirEnrsSalariesEnEntite(BRIDATOEnrSalarie[] enrsSalaries)
        {
            return enrsSalaries.Select(enr => new BRIDATOSalarie(enr)).ToArray();
        }

        public class ListesDsnSalarie
        {
            public Dictionary<string, string> Pays { set; get; }
            public Dictionary<string, string> StatutFiscalEtranger { set; get; }
            public Dictionary<string, string> StatutBoeth { set; get; }
            public Dictionary<string, string> PaysNaissance { set; get; }
            public Dictionary<string, string> PaysNationalite { set; get; }
            public Dictionary<string, string> Sexe { set; get; }
            public Dictionary<string, string> TypeAyantDroit { set; get; }
        }
    }
}
