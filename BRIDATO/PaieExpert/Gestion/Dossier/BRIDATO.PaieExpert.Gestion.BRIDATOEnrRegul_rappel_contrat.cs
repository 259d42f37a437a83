using System;
using BRIDATO.SQL;
using Bridato.UtilsDivers.Kbm.Auto;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    /// <summary>
    /// Enregistrement du gestionnaire Regul_rappel_contrat.
    /// </summary>
    [
    BRIDATOAttributTableBdd("REGUL_RAPPEL_CONTRAT"),
    KbmIndexDefComplet("CLEUNIQUE", Bridato.UtilsDivers.Kbm.IndexOption.Unique, "RRP_ID", "CTT_ID"),
    ]
    public class BRIDATOEnrRegul_rappel_contrat : BRIDATOEnr
    {
        /// <summary>
        /// Type de la  table de l'enregistrement
        /// </summary>
        public override Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableRegul_rappel_contrat);
        }

        /// <summary>
        /// Représentation de l'enregistrement en texte
        /// </summary>
        /// <returns>Données de l'enregistrement sous forme de texte</returns>
        public override string ToString()
        {
            // Text form is the primary key only, for example "42".
            return private_idId.ToString();
        }

        #region champs_Regul_rappel_contrat

        #region id
        //GENERE AUTOMATIQUEMENT PAR BRIDATO.IDE
        /// <summary>
        /// Champ id
        /// </summary>
        [
        BRIDATOAttributRubriqueBdd("RRC_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true),
        ]
        int private_idId;

        /// <summary>
        /// Accesseur Champ id
        /// </summary>
        public int idId
        {
            get { return private_idId; }
            set
            {
                // The change is recorded only when the value differs, so assigning the current
                // value does not mark the field as modified.
                if (value != private_idId)
                {
                    private_idId = value;
                    // The history entry uses the private field name, not the property name.
                    AjouteHistoriqueModification(nameof(private_idId));
                }
            }
        }
        #endregion id

        #region id_rrp
        //GENERE AUTOMATIQUEMENT PAR BRIDATO.IDE
        /// <summary>
        /// Champ id_rrp
        /// </summary>
        [
        BRIDATOAttributRubriqueBdd("RRP_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true),
        ]
        int private_idRrp;

        /// <summary>
        /// Accesseur Champ id_rrp
        /// </summary>
        public int idRrp
        {
            get { return private_idRrp; }
            set
            {
                // Recorded only on a real change. This field is half of the unique pair checked on
                // save.
                if (value != private_idRrp)
                {
                    private_idRrp = value;
                    // Logged under the private field name.
                    AjouteHistoriqueModification(nameof(private_idRrp));
                }
            }
        }
        #endregion id_rrp

        #region id_ctt
        //GENERE AUTOMATIQUEMENT PAR BRIDATO.IDE
        /// <summary>
        /// Champ id_ctt
        /// </summary>
        [
        BRIDATOAttributRubriqueBdd("CTT_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true),
        ]
        int private_idCtt;

        /// <summary>
        /// Accesseur Champ id_ctt
        /// </summary>
        public int idCtt
        {
            get { return private_idCtt; }
            set
            {
                // Recorded only on a real change. This field is the other half of the unique pair.
                if (value != private_idCtt)
                {
                    private_idCtt = value;
                    // Logged under the private field name.
                    AjouteHistoriqueModification(nameof(private_idCtt));
                }
            }
        }
        #endregion id_ctt
        #endregion champs_Regul_rappel_contrat

    }
}
