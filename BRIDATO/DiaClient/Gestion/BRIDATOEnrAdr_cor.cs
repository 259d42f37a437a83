/*
 * Maps ADR_COR rows, each linking a client file (ACR_ADR_ID) to a correspondent (ACR_COR_ID) with
 * an optional function code. The table class adds a method that loads the links of one file and
 * then attaches the related records. RecupererCorrespondantsAdresses first selects the links into
 * this.enregistrements, then sets oCorresp and oFonction on each. Those two properties carry no
 * mapping attribute and are filled after the read. Setters follow the same pattern as the other
 * record classes: a changed value is stored and reported to AjouteHistoriqueModification.
 */
using System;
using BRIDATO.SQL;
using System.Linq;
using BRIDATO.DiaClient.Gestion.Dossier.Filtre;

namespace BRIDATO.DiaClient.Gestion
{
    /// <summary>
    /// Correspondent of a client file, with the function held in it.
    /// </summary>
    [BRIDATOAttributTableBdd("ADR_COR", false, false)]
    public class BRIDATOEnrAdr_cor : BRIDATOEnr
    {
        #region Mapping
        [BRIDATOAttributRubriqueBdd("ACR_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 0)]
        private Int64 private_idId;

        [BRIDATOAttributRubriqueBdd("ACR_ADR_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 0)]
        private Int64 private_idAdr;

        [BRIDATOAttributRubriqueBdd("ACR_COR_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 0)]
        private Int64 private_idCorresp;

        /// <summary>
        /// An empty or null code means the link has no function, and
        /// RecupererCorrespondantsAdresses then skips the function lookup for it.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("ACR_FON_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 20)]
        private String private_sFonctionCode = "";
        #endregion Mapping
        #region Constructeurs
        public BRIDATOEnrAdr_cor()
            : base()
        {
        }
        #endregion Constructeurs
        #region Geter-Seter
        public override System.Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableAdr_cor);
        }
        public override String ToString()
        {
            return this.private_idId.ToString();
        }
        public Int64 idId
        {
            get { return private_idId; }
            set
            {
                if (value != private_idId)
                { private_idId = value; AjouteHistoriqueModification("private_idId"); }
            }
        }
        public Int64 idAdr
        {
            get { return private_idAdr; }
            set
            {
                if (value != private_idAdr)
                { private_idAdr = value; AjouteHistoriqueModification("private_idAdr"); }
            }
        }
        public Int64 idCorresp
        {
            get { return private_idCorresp; }
            set
            {
                if (value != private_idCorresp)
                { private_idCorresp = value; AjouteHistoriqueModification("private_idCorresp"); }
            }
        }
        public String sFonctionCode
        {
            get { return private_sFonctionCode; }
            set
            {
                if (value != private_sFonctionCode)
                { private_sFonctionCode = value; AjouteHistoriqueModification("private_sFonctionCode"); }
            }
        }
        #endregion Geter-Seter

        /// <summary>
        /// The correspondent, read with the link.
        /// </summary>
        public BRIDATOEnrCorresp oCorresp { get; set; }

        /// <summary>
        /// The function, read with the link; null when the link has none.
        /// </summary>
        public BRIDATOEnrFonction oFonction { get; set; }
    }

    public class BRIDATOTableAdr_cor : BRIDATOTable<BRIDATOEnrAdr_cor>
    {
        public BRIDATOTableAdr_cor(BRIDATOBddCnx bddcnx)
        : base(bddcnx, false)
        {
        }
        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrAdr_cor);
        }

        /// <summary>
        /// Correspondents of the client file of the filter, each with its correspondent and function.
        /// </summary>
        public BRIDATOEnrAdr_cor[] RecupererCorrespondantsAdresses(BRIDATOFiltreAdrCor filtre)
        {
            // The selection argument is a record whose only set field is idAdr, taken from the
            // filter's IdDossier; no other filter property is read. A null filtre throws on this
            // property access.
            this.SQLSelectEnregistrements(new[] { new BRIDATOEnrAdr_cor { idAdr = filtre.IdDossier } });
            // A null result becomes an empty array, so the loop does nothing and the caller
            // receives an empty array rather than null.
            BRIDATOEnrAdr_cor[] liaisons = this.enregistrements ?? new BRIDATOEnrAdr_cor[0];

            // Both tables share this table's connection and are created once, then reused for
            // every link. The function table's enregistrements is replaced on each select, which
            // is why it is read right after each one.
            BRIDATOTableCorresp tableCorresp = new BRIDATOTableCorresp(this.cnx);
            BRIDATOTableFonction tableFonction = new BRIDATOTableFonction(this.cnx);
            foreach (BRIDATOEnrAdr_cor liaison in liaisons)
            {
                liaison.oCorresp = tableCorresp.RecupererCorrespondant(liaison.idCorresp);
                // Example: three links, one with an empty function code, give three
                // RecupererCorrespondant calls and two function selects. The skipped link keeps
                // oFonction null, and FirstOrDefault also leaves it null when no function matches
                // the code.
                if (string.IsNullOrEmpty(liaison.sFonctionCode))
                    continue;
                tableFonction.SQLSelectEnregistrements(new[] { new BRIDATOEnrFonction { sCode = liaison.sFonctionCode } });
                liaison.oFonction = (tableFonction.enregistrements ?? new BRIDATOEnrFonction[0]).FirstOrDefault();
            }
            return liaisons;
        }
    }
}
