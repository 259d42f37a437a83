using System;
using BRIDATO.SQL;
using BRIDATO.Util;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    /// <summary>
    /// <para>
    /// En sortie on a un et un seul service par service/équipe.
    /// 
    /// Ex. Pour le service ADMINISTRATIF, les équipes sont : 01 Comptable, 02 Secrétaire, 03 Electricien.
    /// </para>
    /// </summary>
    [BRIDATOAttributTableBdd("SERVICE", false, false)]
    [Bridato.UtilsDivers.Kbm.Auto.KbmIndexDefCompletAttribute("CLEUNIQUE", Bridato.UtilsDivers.Kbm.IndexOption.Unique, "SER_CODE_SERV", new string[] { "SER_CODE_EQUIPE" })]
    public class BRIDATOEnrService : BRIDATOEnr
    {
        /// <summary>
        /// Clé primaire du service (base de données).
        /// </summary>
        [BRIDATOAttributRubriqueBdd("SER_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUNE_VALEUR, true, false, 22, 0)]
        private int private_idId;
        /// <summary>
        /// Code du service (Ex. « ADMINISTRATIF »).
        /// </summary>
        [BRIDATOAttributRubriqueBdd("SER_CODE_SERV", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUNE_VALEUR, true, false, 22, 30)]
        private string private_sCodeServ = "";
        /// <summary>
        /// Code de l'équipe.
        /// Ex. « 01 »).
        /// </summary>
        [BRIDATOAttributRubriqueBdd("SER_CODE_EQUIPE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUNE_VALEUR, true, false, 22, 30)]
        private string private_sCodeEquipe = "";

        /// <summary>
        /// Libellé du service ou de l'équipe
        ///(Ex. « B.T.S. Aide Soignant »
        /// </summary>
        [BRIDATOAttributRubriqueBdd("SER_LIBELLE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUNE_VALEUR, true, false, 22, 50)]
        private string private_sLibelle = "";
        /// <summary>
        /// Suffixe comptable (utilisé
        /// par le logiciel de comptabilité).
        /// </summary>
        [BRIDATOAttributRubriqueBdd("SER_SUFFIXE_COMPTABLE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUNE_VALEUR, true, false, 22, 30)]
        private string private_sSuffixeComptable = "";

        /// <summary>
        /// Constructeur de l'enregistrement.
        /// </summary>
        public BRIDATOEnrService() { }

        /// <summary>
        /// méthode héritée de BRIDATO.SQL.BRIDATOEnr.
        /// </summary>
        public override Type getTypeBRIDATOTable()
        {
            // Links this record type back to its table class for the base mapping.
            return typeof(BRIDATOTableService);
        }

        /// <summary>
        /// Retourne une chaîne de caractères propre à cet enregistrement.
        /// </summary>
        public override String ToString()
        {
            // The text is the primary key only, e.g. "42".
            return private_idId.ToString();
        }

        /// <summary>
        /// Retourne la valeurde Id ou l'associe à <paramref name="value "/>.
        /// </summary>
        public int idId
        {
            get { return private_idId; }
            set
            {
                // History is recorded only on a real change, so setting the same id twice adds
                // nothing.
                if (value != private_idId)
                {
                    private_idId = value;
                    AjouteHistoriqueModification("private_idId");
                }
            }
        }
        /// <summary>
        /// Retourne la valeur du code de service ou l'associe à <paramref name="value "/>.
        /// </summary>
        public string sCodeServ
        {
            get { return private_sCodeServ; }
            set
            {
                // null becomes "". Field values are therefore never null.
                if (string.IsNullOrEmpty(value)) value = "";
                if (value != private_sCodeServ)
                {
                    // Cut to 30 characters, the declared column size. A 35-character code keeps
                    // only its first 30.
                    if (!string.IsNullOrEmpty(value) && value.Length > 30) value = value.Substring(0, 30);
                    private_sCodeServ = value;
                    // The name recorded must match the field name, since the base class uses it to
                    // track changed fields.
                    AjouteHistoriqueModification("private_sCodeServ");
                }
            }
        }
        /// <summary>
        /// Retourne la valeur du code d'équipe (dans chaque service).
        /// ou l'associe à <paramref name="value "/>.
        /// </summary>
        public string sCodeEquipe
        {
            get { return private_sCodeEquipe; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";
                if (value != private_sCodeEquipe)
                {
                    // Cut to 30 characters, like the service code. Two codes that match in their
                    // first 30 characters end up identical and count as the same pair in the
                    // unique key check.
                    if (!string.IsNullOrEmpty(value) && value.Length > 30) value = value.Substring(0, 30);
                    private_sCodeEquipe = value;
                    AjouteHistoriqueModification("private_sCodeEquipe");
                }
            }
        }
        /// <summary>
        /// Retourne le libellé du service ou de l'équipe
        /// ou l'associe à <paramref name="value "/>.
        /// </summary>
        public string sLibelle
        {
            get { return private_sLibelle; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";
                if (value != private_sLibelle)
                {
                    // Label limit is 50, not 30.
                    if (!string.IsNullOrEmpty(value) && value.Length > 50) value = value.Substring(0, 50);
                    private_sLibelle = value;
                    AjouteHistoriqueModification("private_sLibelle");
                }
            }
        }
        /// <summary>
        /// Retourne le suffixe comptable dans chaque service.
        /// 
        /// ou l'associe à <paramref name="value "/>.
        /// </summary>
        public string sSuffixeComptable
        {
            get { return private_sSuffixeComptable; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";
                if (value != private_sSuffixeComptable)
                {
                    // Limit 30, like the two codes.
                    if (!string.IsNullOrEmpty(value) && value.Length > 30) value = value.Substring(0, 30);
                    private_sSuffixeComptable = value;
                    AjouteHistoriqueModification("private_sSuffixeComptable");
                }
            }
        }
    }
}
