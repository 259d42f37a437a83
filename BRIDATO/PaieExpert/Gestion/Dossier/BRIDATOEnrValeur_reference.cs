/*
 * Declares the stored fields of a VALEUR_REFERENCE record, each tied to a column by
 * BRIDATOAttributRubriqueBdd. The property setters in the other part of the class compare, trim
 * and log changes to these fields through AjouteHistoriqueModification under their literal names,
 * such as "private_idRef", so renaming a field means changing that string too.
 */
using BRIDATO.SQL;


namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    /// <summary>
    /// Décrit la table VALEUR_REFERENCE
    /// </summary>
    [BRIDATOAttributTableBdd("VALEUR_REFERENCE", false, false)]
    public partial class BRIDATOEnrValeur_reference : BRIDATOEnr
    {
        /// <summary>
        /// VR_ID is the only field whose second attribute argument is true, and its default is
        /// AUTOINC rather than a literal value.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("VR_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUTOINC, true, false, 1, 0)]
        private int private_idId;

        [BRIDATOAttributRubriqueBdd("REF_ID", false, "0", true, false, 1, 0)]
        private int private_idRef;

        /// <summary>
        /// The last argument, 6, equals the length the sPeriode setter cuts values to, and the same
        /// holds for 10, 45, 20 and 8 on the later string fields; strings start as "" to match the
        /// setter turning null into "".
        /// </summary>
        [BRIDATOAttributRubriqueBdd("VR_PERIODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 1, 6)]
        private string private_sPeriode = "";

        [BRIDATOAttributRubriqueBdd("ETAB_ID", false, "0", true, false, 1, 0)]
        private int private_idEtab;

        [BRIDATOAttributRubriqueBdd("SAL_ID", false, "0", true, false, 1, 0)]
        private int private_idSal;

        [BRIDATOAttributRubriqueBdd("CTT_ID", false, "0", true, false, 1, 0)]
        private int private_idCtt;

        [BRIDATOAttributRubriqueBdd("VR_VALEUR", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 1, 10)]
        private string private_sValeur = "";

        [BRIDATOAttributRubriqueBdd("VR_REF_LIBELLE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 8, 45)]
        private string private_sRefLibelle = "";

        [BRIDATOAttributRubriqueBdd("PC_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 45, 20)]
        private string private_sPcCode = "";

        [BRIDATOAttributRubriqueBdd("VR_DATE_DEB", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 142, 8)]
        private string private_sDateDeb = "";

        [BRIDATOAttributRubriqueBdd("VR_DATE_FIN", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 142, 8)]
        private string private_sDateFin = "";

        [BRIDATOAttributRubriqueBdd("VR_B_MAINTIEN", false, "false", true, false, 197, 0)]
        private bool private_bMaintien;
    }
}
