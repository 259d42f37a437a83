/*
 * Maps one row to an object through KbmField attributes and copies it to and from a
 * Gestion.Dossier.BRIDATOEnrColonne_traitements_mensuels record. The record constructor takes all
 * seven members, idId included, and CopierValeursVersEnr writes back the other six. The single
 * text member keeps its attribute on a private backing field and is exposed through a property
 * that never returns null.
 */
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;

namespace BRIDATO.PaieExpert.Metier.Entites
{
    public sealed class BRIDATOColonneTraitementsMensuels
    {
        #region attributs de base BDD SQL Server
        [KbmField("CTM_ID", FieldType.Int32)]
        public int idId { get; set; }

        [KbmField("ETAB_ID", FieldType.Int32)]
        public int idEtab { get; set; }

        /// <summary>
        /// Copied both ways unchanged. Nothing here checks that values are distinct or in sequence
        /// across objects.
        /// </summary>
        [KbmField("CTM_I_ORDRE", FieldType.Int32)]
        public int iOrdre { get; set; }

        [KbmField("CTM_I_ELT_SAL_BASE", FieldType.Int32)]
        public int iEltSalBase { get; set; }

        [KbmField("CTM_B_COMMENTAIRE_BUL", FieldType.Boolean)]
        public bool bCommentaireBul { get; set; }

        [KbmField("REF_ID", FieldType.Int32)]
        public int idRef { get; set; }

        [KbmField("PC_CODE", FieldType.UnicodeString, 20)]
        private string private_sPcCode = null;
        public string sPcCode
        {
            // Null or empty reads as "". The declared length of 20 is not applied by the setter.
            get => !string.IsNullOrEmpty(this.private_sPcCode) ? this.private_sPcCode : "";
            set => this.private_sPcCode = (value == null ? "" : value);
        }

        #endregion

        #region constructeur, remplissage à partir de l'enregistrement, copie vers enregistrement
        public BRIDATOColonneTraitementsMensuels()
        {
        }

        public BRIDATOColonneTraitementsMensuels(Gestion.Dossier.BRIDATOEnrColonne_traitements_mensuels _BRIDATOEnrColonne_traitements_mensuels)
        {
            this.idId = _BRIDATOEnrColonne_traitements_mensuels.idId;
            this.idEtab = _BRIDATOEnrColonne_traitements_mensuels.idEtab;
            this.iOrdre = _BRIDATOEnrColonne_traitements_mensuels.iOrdre;
            this.iEltSalBase = _BRIDATOEnrColonne_traitements_mensuels.iEltSalBase;
            this.bCommentaireBul = _BRIDATOEnrColonne_traitements_mensuels.bCommentaireBul;
            this.idRef = _BRIDATOEnrColonne_traitements_mensuels.idRef;
            this.sPcCode = _BRIDATOEnrColonne_traitements_mensuels.sPcCode;
        }

        /// <summary>
        /// idId stays as it was in enr, and the other six values overwrite the record through ref.
        /// </summary>
        internal void CopierValeursVersEnr(ref Gestion.Dossier.BRIDATOEnrColonne_traitements_mensuels enr)
        {
            enr.idEtab = this.idEtab;
            enr.iOrdre = this.iOrdre;
            enr.iEltSalBase = this.iEltSalBase;
            enr.bCommentaireBul = this.bCommentaireBul;
            enr.idRef = this.idRef;
            enr.sPcCode = this.sPcCode;
        }
        #endregion
    }
}
