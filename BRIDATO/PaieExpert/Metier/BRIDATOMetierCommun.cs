/*
 * Reads reference data over the connection inherited from the base class: rule lists by type,
 * control segments and their allowed values, dated general variables, and a stored byte structure
 * that it writes to disk. Segment value lookups first fetch a segment's control row through
 * RecupererSegment, then filter value-list rows by that row's sDatatype, all restricted to
 * PhaseEnCours. The three monthly amount getters share one private lookup that picks the latest
 * variable row not after the requested month.
 */
using BRIDATO.SQL;
using System;
using System.Collections.Generic;
using System.Linq;
using BRIDATO.PaieExpert.Gestion.Commun;
using System.IO;
using BRIDATO.Util;

namespace BRIDATO.PaieExpert.Metier
{
    public class BRIDATOMetierCommun : BRIDATOMetier
    {
        /// <summary>
        /// Every segment and value query in this class filters on this phase, so changing it moves
        /// all of them together.
        /// </summary>
        public const int PhaseEnCours = 3;
        public BRIDATOMetierCommun(BRIDATOBddMySQLCnx cnx) : base(cnx)
        {
        }

        /// <summary>
        /// The record acts as a filter template; only iType is set, so rows are matched on type
        /// alone.
        /// </summary>
        internal BRIDATOEnrListe_type_regle[] RecupererListeRegleCommun(int typeValeur)
        {
            BRIDATOEnrListe_type_regle rechListeTypeRegle = new BRIDATOEnrListe_type_regle();
            rechListeTypeRegle.iType = typeValeur;
            return new BRIDATOTableListe_type_regle(cnx).RecupererParFiltre(rechListeTypeRegle);
        }

        /// <summary>
        /// Yields the first matching row or null; the callers below treat null as an unknown
        /// segment.
        /// </summary>
        internal BRIDATOEnrDsn_controle RecupererSegment(string segment)
        {
            BRIDATOEnrDsn_controle rechSegment = new BRIDATOEnrDsn_controle();
            rechSegment.sSegment = segment;
            rechSegment.iPhase = PhaseEnCours;
            BRIDATOTableDsn_controle tableSegment = new BRIDATOTableDsn_controle(cnx);
            tableSegment.SQLSelectEnregistrements(new[] { rechSegment });
            return tableSegment.enregistrements.FirstOrDefault();
        }

        /// <summary>
        /// All codes go into one select; the result is whatever the table loaded into
        /// enregistrements, so it need not hold one row per code, and unknown codes are simply
        /// absent.
        /// </summary>
        internal BRIDATOEnrDsn_controle[] RecupererSegments(List<string> segments)
        {
            List<BRIDATOEnrDsn_controle> rechSegments = new List<BRIDATOEnrDsn_controle>();
            foreach (string segment in segments)
            {
                rechSegments.Add(new BRIDATOEnrDsn_controle()
                {
                    sSegment = segment,
                    iPhase = PhaseEnCours
                });
            }
            BRIDATOTableDsn_controle tableSegment = new BRIDATOTableDsn_controle(cnx);
            tableSegment.SQLSelectEnregistrements(rechSegments.ToArray());
            return tableSegment.enregistrements;
        }

        /// <summary>
        /// An unknown segment gives an empty dictionary rather than null. ToDictionary throws if
        /// two value rows share the same sValeur.
        /// </summary>
        internal Dictionary<string, string> RecupererValeursduSegment(string segment)
        {
            BRIDATOEnrDsn_controle segmentInfo = RecupererSegment(segment);
            if (segmentInfo == null)
                return new Dictionary<string, string>();

            BRIDATOEnrListe_dsn rechValeursSegment = new BRIDATOEnrListe_dsn();
            rechValeursSegment.sDatatype = segmentInfo.sDatatype;
            rechValeursSegment.iPhase = PhaseEnCours;

            return new BRIDATOTableListe_dsn(cnx)
                        .RecupererParFiltre(rechValeursSegment)
                        .OrderBy(T => T.sValeur)
                        .ToDictionary(T => T.sValeur, T => T.sLib);
        }

        /// <summary>
        /// Values for every segment come from one query and are split in memory by sDatatype. Two
        /// segments with the same sSegment make Add throw, and segments sharing a datatype each
        /// receive the same values.
        /// </summary>
        internal Dictionary<string, Dictionary<string, string>> RecupererValeursDesSegmentsGroupeesParCodeSegment(List<BRIDATOEnrDsn_controle> segments)
        {
            List<BRIDATOEnrListe_dsn> rechValeursSegments = new List<BRIDATOEnrListe_dsn>();
            foreach (BRIDATOEnrDsn_controle segment in segments)
            {
                rechValeursSegments.Add(new BRIDATOEnrListe_dsn
                {
                    sDatatype = segment.sDatatype,
                    iPhase = PhaseEnCours
                });
            }

            var listeDsnSegments = new BRIDATOTableListe_dsn(cnx).RecupererParFiltre(rechValeursSegments.ToArray());

            var segmentsAvecLeursValeurs = new Dictionary<string, Dictionary<string, string>>();

            foreach (var segment in segments)
            {
                segmentsAvecLeursValeurs.Add(segment.sSegment,
                    listeDsnSegments
                        .Where(listeDsn => listeDsn.sDatatype == segment.sDatatype)
                        .OrderBy(T => T.sValeur)
                        .ToDictionary(T => T.sValeur, T => T.sLib)
                        );
            }

            return segmentsAvecLeursValeurs;
        }

        /// <summary>
        /// A blank or unknown segment is false, but an empty valeur counts as valid once the
        /// segment exists; only a non-empty value triggers a query.
        /// </summary>
        internal bool VerifierValeurDansSegment(string segment, string valeur)
        {
            if (string.IsNullOrWhiteSpace(segment))
                return false;

            BRIDATOEnrDsn_controle segmentInfo = RecupererSegment(segment);
            if (segmentInfo == null)
                return false;

            if (string.IsNullOrEmpty(valeur))
                return true;

            BRIDATOEnrListe_dsn rechValeursSegment = new BRIDATOEnrListe_dsn();
            rechValeursSegment.sDatatype = segmentInfo.sDatatype;
            rechValeursSegment.sValeur = valeur;
            rechValeursSegment.iPhase = PhaseEnCours;

            // LIMIT 1 caps the result, so Length == 1 means at least one matching row exists.
            return new BRIDATOTableListe_dsn(cnx)
                .RecupererParFiltre(new[] { rechValeursSegment }, "", "LIMIT 1").Length == 1;
        }

        /// <summary>
        /// Null means the segment is unknown. A null or empty valeurs applies no filter and returns
        /// every row of the datatype; otherwise only rows whose sValeur is in the set are kept.
        /// </summary>
        internal BRIDATOEnrListe_dsn[] RecupererListeDsnDuSegmentSelonValeurs(string segment, IEnumerable<string> valeurs)
        {
            BRIDATOEnrDsn_controle segmentInfo = RecupererSegment(segment);
            if (segmentInfo == null)
                return null;

            BRIDATOEnrListe_dsn listeDsnRecherche = new BRIDATOEnrListe_dsn()
            {
                sDatatype = segmentInfo.sDatatype,
                iPhase = PhaseEnCours,
            };

            var listeDsnComplete = new BRIDATOTableListe_dsn(cnx).RecupererParFiltre(listeDsnRecherche);

            var valeursSet = valeurs?.ToHashSet();
            
            return (listeDsnComplete == null || valeursSet == null || valeursSet.Count == 0)
                ? listeDsnComplete
                : listeDsnComplete.Where(ld => valeursSet.Contains(ld.sValeur)).ToArray();
        }
        
        /// <summary>
        /// Six-character input gets "01" appended and falls through to the eight-character case, so
        /// the day is ignored. Example: "202403" becomes "20240301", giving year 2024 and month 3.
        /// Rows (2023,12) and (2024,3) pass the filter and (2024,4) does not. Sorting on
        /// year*100+month ranks 202403 above 202312, so the 2024-03 row is returned. Any other
        /// length throws ArgumentException.
        /// </summary>
        private BRIDATOEnrVariable RecupererVariableGenerale(int code, string periode)
        {
            switch (periode.Length)
            {
                case 6:
                    periode = periode + "01";
                    goto case 8;

                case 8:
                    DateTime specDate = BRIDATODate.DateChaineVersDateTime(periode, BRIDATODate.Format.AAAAMMJJ);
                    int mois = specDate.Month;
                    int annee = specDate.Year;
                    return new BRIDATOTableVariable(cnx)
                        .RecupererParFiltre(new BRIDATOEnrVariable { iCode = code })
                        .Where(c => c.iAnnee < annee || (c.iAnnee == annee && c.iMois <= mois))
                        .OrderByDescending(c => (c.iAnnee * 100) + c.iMois)
                        .FirstOrDefault();
            }

            throw new ArgumentException(
                string.Format("La date \"{0}\" n'est pas dans l'un des formats attendus (AAAAMMJJ / AAAAMM)", periode),
                "periode"
                );
        }

        /// <summary>
        /// Retourne le smic au mois
        /// </summary>
        /// <param name="periode">Année-mois au format YYYYMM</param>
        /// <returns>Le SMIC au mois passé en paramètre</returns>
        internal double? ObtenirSmicMensuel(string periode)
        {
            // Reads rMtSal from the code-4 row; when no row exists on or before the period the
            // result is 0, not null.
            BRIDATOEnrVariable variable = RecupererVariableGenerale(4, periode);
            return (variable == null) ? 0 : variable.rMtSal;
        }

        /// <summary>
        /// Retourne le smic à l'heure
        /// </summary>
        /// <param name="periode">Année-mois au format YYYYMM</param>
        /// <returns>Le SMIC horaire au mois passé en paramètre</returns>
        internal double? ObtenirSmicHoraire(string periode)
        {
            // Same code-4 row as the monthly amount, but reads rTxSal; 0 when no row applies.
            BRIDATOEnrVariable variable = RecupererVariableGenerale(4, periode);
            return (variable == null) ? 0 : variable.rTxSal;
        }

        /// <summary>
        /// Retourne le PMSS pour la période
        /// </summary>
        /// <param name="periode">Année-mois au format YYYYMM</param>
        /// <returns>Le PMSS au mois passé en paramètre</returns>
        internal double? ObtenirPMSS(string periode)
        {
            // Uses the code-1 row and reads rBaseSal; 0 when no row applies.
            BRIDATOEnrVariable variable = RecupererVariableGenerale(1, periode);
            return (variable == null) ? 0 : variable.rBaseSal;
        }

        /// <summary>
        /// Returns the full path of the written file, or "" when either argument is empty or no
        /// structure bytes are found.
        /// </summary>
        public string RecupererFichierStructDalBasePaie(string repertoire, string nomFichier)
        {
            if (string.IsNullOrEmpty(nomFichier) || string.IsNullOrEmpty(repertoire))
                return "";

            FileInfo fileTmp = null;

            byte[] structureDal = new BRIDATOTableVersion_base(this.cnx).RecupererStructureDal(BRIDATOTableVersion_base.TypeBDD.PaieExpert, 230);
            if (structureDal != null)
            {
                string nomFichierSave = Path.Combine(repertoire, nomFichier);
                // An existing file is removed before writing; this happens only when bytes were
                // found, so a failed lookup leaves the disk untouched.
                if (File.Exists(nomFichierSave))
                    File.Delete(nomFichierSave);

                fileTmp = new FileInfo(nomFichierSave);
                BRIDATOFile.ByteToFile(structureDal, fileTmp);
                return fileTmp.FullName;
            }
            return "";
        }
    }
}
