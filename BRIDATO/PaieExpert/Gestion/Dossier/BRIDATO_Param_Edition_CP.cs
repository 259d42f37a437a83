/*
 * Maps rows of the EDITION_COMPTEURS table to BRIDATOEnrEdition_compteurs records and supplies
 * BRIDATOTableEdition_compteurs to read and delete them by id or by contract id (CTT_ID). Each
 * property setter writes its backing field and calls AjouteHistoriqueModification with that
 * field's name, but only when the value actually changes. Lookups build blank records with one key
 * field set, pass them to SQLSelectEnregistrements and return the table's enregistrements array.
 * Deletes by key, contract or SQL condition first read the matching rows through a separate inner
 * table on the same connection. Every delete overload ends in the array overload, which returns
 * true without going to the base class for null or empty input.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using BRIDATO.SQL;
using BRIDATO.Util;
using System.Linq;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    /// <summary>
    /// One row of EDITION_COMPTEURS. getTypeBRIDATOTable ties it to BRIDATOTableEdition_compteurs,
    /// and the attributes on the private fields carry the column names.
    /// </summary>
    [BRIDATOAttributTableBdd("EDITION_COMPTEURS", false)]
    public class BRIDATOEnrEdition_compteurs : BRIDATOEnr
    {
        public override Type getTypeBRIDATOTable() { return typeof(BRIDATOTableEdition_compteurs); }

        [BRIDATOAttributRubriqueBdd("EC_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.aucun, true, false, 171, 0)]
        private int private_idId = 0;

        [BRIDATOAttributRubriqueBdd("EC_I_TYPE_COMPTEUR", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.aucun, true, false, 171, 0)]
        private int private_iTypeCompteur = 0;

        /// <summary>
        /// This is the only nullable column here. Its setter compares int? values, so going from
        /// null to 0 counts as a change and is recorded.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EC_I_PERIODE_REFERENCE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, true, 171, 0)]
        private int? private_iPeriodeReference = null;

        [BRIDATOAttributRubriqueBdd("EC_I_COLONNE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.aucun, true, false, 171, 0)]
        private int private_iColonne = 0;

        [BRIDATOAttributRubriqueBdd("EC_I_VALEUR", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.aucun, true, false, 171, 0)]
        private int private_iValeur = 0;

        [BRIDATOAttributRubriqueBdd("CTT_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.aucun, true, false, 171, 0)]
        private int private_idCtt = 0;

        /// <summary>
        /// The period date is held as text, not as a DateTime. The dDatePeriode setter accepts only
        /// empty text or a date that is valid in the JJMMAAAA text format.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EC_DATE_PERIODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.aucun, true, false, 171, 8)]
        private string private_dDatePeriode = "";

        public BRIDATOEnrEdition_compteurs() : base() { }

        public override string ToString() { return private_idId.ToString(); }

        public int idId
        {
            get { return private_idId; }
            // The string given to AjouteHistoriqueModification is the backing field's name, and
            // every setter below follows the same pattern, so keep the two in step if a field is
            // renamed. Assigning the current value records nothing.
            set { if (value != private_idId) { private_idId = value; AjouteHistoriqueModification("private_idId"); } }
        }

        public int iTypeCompteur
        {
            get { return private_iTypeCompteur; }
            set { if (value != private_iTypeCompteur) { private_iTypeCompteur = value; AjouteHistoriqueModification("private_iTypeCompteur"); } }
        }

        public int? iPeriodeReference
        {
            get { return private_iPeriodeReference; }
            set { if (value != private_iPeriodeReference) { private_iPeriodeReference = value; AjouteHistoriqueModification("private_iPeriodeReference"); } }
        }

        public int iColonne
        {
            get { return private_iColonne; }
            set { if (value != private_iColonne) { private_iColonne = value; AjouteHistoriqueModification("private_iColonne"); } }
        }

        public int iValeur
        {
            get { return private_iValeur; }
            set { if (value != private_iValeur) { private_iValeur = value; AjouteHistoriqueModification("private_iValeur"); } }
        }

        public string dDatePeriode
        {
            get { return private_dDatePeriode; }
            set
            {
                // Null is turned into empty text first, so assigning null stores "" and is treated
                // the same as assigning "".
                if (String.IsNullOrEmpty(value)) value = "";
                if (value != private_dDatePeriode)
                {
                    // Validation runs only after the change check, so reassigning the stored value
                    // never throws. An invalid date throws before the field or the history is
                    // touched.
                    if (!String.IsNullOrEmpty(value) && !BRIDATODate.DateValide(value, BRIDATODate.Format.texteJJMMAAAA))
                        throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");
                    private_dDatePeriode = value;
                    AjouteHistoriqueModification("private_dDatePeriode");
                }
            }
        }

        public int idCtt
        {
            get { return private_idCtt; }
            set { if (value != private_idCtt) { private_idCtt = value; AjouteHistoriqueModification("private_idCtt"); } }
        }

        /// <summary>
        /// Members take their values in declaration order, CPLegaux = 0 through RTTForfaitHeures =
        /// 4, and Description holds the display label. Inserting or reordering members shifts those
        /// numbers.
        /// </summary>
        public enum ListeTypeCompteur
        {
            [Description("CP Légaux")] CPLegaux,
            [Description("CP Conventionnels")] CPConv,
            [Description("Repos Compensateurs")] ReposComp,
            [Description("RTT")] RTT,
            [Description("RTT Forfait heures")] RTTForfaitHeures,
        }

        /// <summary>
        /// The same rule applies here: EnCours = 0, SurN = 1, SurN1 = 2.
        /// </summary>
        public enum ListeTypePeriodeReference
        {
            [Description("En cours")] EnCours,
            [Description("N")] SurN,
            [Description("N-1")] SurN1,
        }

        /// <summary>
        /// Numbered in declaration order: Acquis = 0, Pris = 1, Provision = 2, Reliquat = 3.
        /// </summary>
        public enum ListeTypeColonneEditionCompteurs
        {
            [Description("Acquis")] Acquis,
            [Description("Pris")] Pris,
            [Description("Provision")] Provision,
            [Description("Reliquat")] Reliquat,
        }
    }

    class BRIDATOTableEdition_compteurs : BRIDATOTable<BRIDATOEnrEdition_compteurs>
    {
        /// <summary>
        /// A second table object used only for the reads done before a delete, so those selects
        /// fill its enregistrements rather than this table's. It is created lazily by
        /// GetTableInterne.
        /// </summary>
        private BRIDATOTableEdition_compteurs tableInterne = null;

        public BRIDATOTableEdition_compteurs(BRIDATOBddCnx bddcnx) : base(bddcnx, false) { }
        /// <summary>
        /// A one-argument call resolves to the public constructor above, so archive mode is false
        /// unless barchive is passed explicitly from inside the assembly.
        /// </summary>
        internal BRIDATOTableEdition_compteurs(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }
        
        protected override Type getTypeEnregistrement() { return typeof(BRIDATOEnrEdition_compteurs); }

        public BRIDATOEnrEdition_compteurs[] RecupererParListeCles(IEnumerable<int> cles)
        {
            // A null or empty key list returns a new empty array and runs no query.
            if (cles == null || cles.Count() == 0) return new BRIDATOEnrEdition_compteurs[0];
            // Each key becomes a blank record with only idId set. For example, keys {3, 7} give
            // two records with idId 3 and 7, which are handed to the select.
            BRIDATOEnrEdition_compteurs[] clesEnregistrements = cles.Select(c => new BRIDATOEnrEdition_compteurs() { idId = c }).ToArray();
            SQLSelectEnregistrements(clesEnregistrements, "");
            // Returns the table's enregistrements field as filled by the select above.
            return this.enregistrements;
        }
        
        public BRIDATOEnrEdition_compteurs[] RecupererParContrats(IEnumerable<int> cles)
        {
            if (cles == null || cles.Count() == 0) return new BRIDATOEnrEdition_compteurs[0];
            // cles is enumerated twice, once by Count() and once by the foreach. Each contract id
            // becomes a blank record with only idCtt set.
            List<BRIDATOEnrEdition_compteurs> clesEnregistrements = new List<BRIDATOEnrEdition_compteurs>(cles.Count());
            foreach (int cle in cles) { BRIDATOEnrEdition_compteurs enr = new BRIDATOEnrEdition_compteurs(); enr.idCtt = cle; clesEnregistrements.Add(enr); }
            SQLSelectEnregistrements(clesEnregistrements.ToArray(), "");
            return this.enregistrements;
        }
        public BRIDATOEnrEdition_compteurs[] RecupererParContrat(int cle) { return RecupererParContrats(new int[1] { cle }); }
        public bool DeleteEnregistrementsParContrats(IEnumerable<int> cles)
        {
            if (cles == null || cles.Count() == 0) return true;
            List<BRIDATOEnrEdition_compteurs> clesEnregistrements = new List<BRIDATOEnrEdition_compteurs>(cles.Count());
            foreach (int cle in cles) { BRIDATOEnrEdition_compteurs enr = new BRIDATOEnrEdition_compteurs(); enr.idCtt = cle; clesEnregistrements.Add(enr); }
            // The select runs on the inner table. Zero matches means there is nothing to delete,
            // and that counts as success.
            if (GetTableInterne().SQLSelectEnregistrements(clesEnregistrements.ToArray(), "") == 0) return true;
            return DeleteEnregistrements(GetTableInterne().enregistrements);
        }
        public bool DeleteEnregistrementsParContrat(int cle) { return DeleteEnregistrementsParContrats(new int[1] { cle }); }
        private BRIDATOTableEdition_compteurs GetTableInterne()
        {
            // The inner table is rebuilt whenever this table's cnx has changed, so the reads
            // always use the same connection as the deletes.
            if (tableInterne == null || tableInterne.cnx != cnx) tableInterne = new BRIDATOTableEdition_compteurs(cnx);
            return tableInterne;
        }

        public override bool DeleteEnregistrement(BRIDATOEnrEdition_compteurs enregistrement)
        {
            // A null record is treated as already deleted.
            if (enregistrement == null) return true;
            return DeleteEnregistrements(new BRIDATOEnrEdition_compteurs[1] { enregistrement });
        }

        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // A key that matches no row is not an error, and the method returns true.
            BRIDATOEnrEdition_compteurs enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);
            if (enr == null) return true;
            return DeleteEnregistrement(enr);
        }

        public override bool DeleteEnregistrements(BRIDATOEnrEdition_compteurs[] enrs)
        {
            if (enrs == null || enrs.Count() == 0) return true;
            // All other delete overloads of this class arrive here, so base.DeleteEnregistrements
            // is never reached with null or an empty array.
            return base.DeleteEnregistrements(enrs);
        }

        public override bool DeleteEnregistrements(string condition)
        {
            // The condition is passed unchanged to the inner table's select. The rows found are
            // then deleted through the array overload.
            if (GetTableInterne().SQLSelectEnregistrements(condition, "") == 0) return true;
            return DeleteEnregistrements(GetTableInterne().enregistrements);
        }
        
        public int Compter() { return SQLCompte(""); }
        
        public int MaxClePrimaire()
        {
            // SQLMaximum yields a decimal, which is truncated and converted, so 57.0 becomes 57.
            // decimal.ToInt32 throws OverflowException if the maximum lies outside the int range.
            return decimal.ToInt32(Math.Truncate(SQLMaximum("EC_ID")));
        }
    }
}
