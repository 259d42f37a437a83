/*
 * Maps one ARBOGED row onto BRIDATOEnrArboged_noeud through its field attributes, and pairs that
 * record with BRIDATOTableArboged in both directions through getTypeBRIDATOTable and
 * getTypeEnregistrement. BRIDATOGedPlanDeClassement carries a plan as read, as an array of nodes
 * and an array of documents. Each property setter writes its field and calls
 * AjouteHistoriqueModification with the private field's name only when the value really changes,
 * so assigning an equal value leaves no trace.
 */
using System;
using BRIDATO.SQL;
using System.Collections.Generic;
using System.Linq;

namespace BRIDATO.DiaClient.Gestion
{
    /// <summary>
    /// Node of the filing plan (plan de classement) of the document store (GED); the root nodes have
    /// no parent.
    /// </summary>
    [BRIDATOAttributTableBdd("ARBOGED", false, false)]
    public class BRIDATOEnrArboged_noeud : BRIDATOEnr
    {
        #region Mapping
        /// <summary>
        /// Only this field passes true as the attribute's second argument; the parent and label
        /// columns pass false.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("ARB_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 0)]
        private Int64 private_idId;

        /// <summary>
        /// Int64 cannot be null, so a node with no parent still holds a number, which is 0 on a
        /// record built by the constructor until it is set.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("ARB_PARENT_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 0)]
        private Int64 private_idParent;

        [BRIDATOAttributRubriqueBdd("ARB_LIBELLE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 100)]
        private String private_sLibelle = "";
        #endregion Mapping
        #region Constructeurs
        public BRIDATOEnrArboged_noeud()
            : base()
        {
        }
        #endregion Constructeurs
        #region Geter-Seter
        /// <summary>
        /// Names the table class for this record type; BRIDATOTableArboged.getTypeEnregistrement
        /// gives the reverse answer, so the two methods point at each other.
        /// </summary>
        public override System.Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableArboged);
        }
        /// <summary>
        /// Prints only the key. A node with idId 12 and label "Factures" prints "12".
        /// </summary>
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
        public Int64 idParent
        {
            get { return private_idParent; }
            set
            {
                if (value != private_idParent)
                { private_idParent = value; AjouteHistoriqueModification("private_idParent"); }
            }
        }
        public String sLibelle
        {
            get { return private_sLibelle; }
            set
            {
                if (value != private_sLibelle)
                { private_sLibelle = value; AjouteHistoriqueModification("private_sLibelle"); }
            }
        }
        #endregion Geter-Seter
    }

    public class BRIDATOTableArboged : BRIDATOTable<BRIDATOEnrArboged_noeud>
    {
        /// <summary>
        /// Always passes false as the base's second argument; this table offers no other
        /// constructor.
        /// </summary>
        public BRIDATOTableArboged(BRIDATOBddCnx bddcnx)
        : base(bddcnx, false)
        {
        }
        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrArboged_noeud);
        }

        /// <summary>
        /// The documents filed in a filing plan read with its documents.
        /// </summary>
        public static BRIDATOEnrDoc_arbo_adr[] recupeDocumentsFromPlanDeClassement(BRIDATOGedPlanDeClassement plan)
        {
            // Returns the plan's own documents array, not a copy. A null plan, or a plan whose
            // documents property was set to null, gives a new empty array, so a caller can loop
            // over the result without a null check.
            return plan?.documents ?? new BRIDATOEnrDoc_arbo_adr[0];
        }
    }

    /// <summary>
    /// Filing plan of a client file as read from the document store: its nodes and, when asked for,
    /// its documents.
    /// </summary>
    public class BRIDATOGedPlanDeClassement
    {
        /// <summary>
        /// Both arrays start empty, but the setters accept null. For documents, the ?? in
        /// recupeDocumentsFromPlanDeClassement covers that case.
        /// </summary>
        public BRIDATOEnrArboged[] noeuds { get; set; } = new BRIDATOEnrArboged[0];
        public BRIDATOEnrDoc_arbo_adr[] documents { get; set; } = new BRIDATOEnrDoc_arbo_adr[0];
    }
}
