/*
 * Maps one alert row to an object through KbmField attributes and moves its values to and from a
 * Gestion.Dossier.BRIDATOEnrAlerte record. The record constructor reads every member, including
 * idId, and CopierValeursVersEnr writes back all but idId. The text members store their attribute
 * on a private backing field and read as "" rather than null.
 */
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;

namespace BRIDATO.PaieExpert.Metier.Entites
{
    public sealed class BRIDATOAlerte
    {
        #region attributs de base BDD SQL Server
        [KbmField("ALE_ID", FieldType.Int32)]
        public int idId { get; set; }

        [KbmField("ALE_I_TYPE", FieldType.Int32)]
        public int iType { get; set; }

        [KbmField("ALE_LIB", FieldType.UnicodeString, 300)]
        private string private_sLib = null;
        public string sLib
        {
            get => !string.IsNullOrEmpty(this.private_sLib) ? this.private_sLib : "";
            // Null becomes "". Text longer than the declared 300 characters is stored as given.
            set => this.private_sLib = (value == null ? "" : value);
        }

        [KbmField("ALE_I_CODE_LIE", FieldType.Int32)]
        public int iCodeLie { get; set; }

        [KbmField("ALE_HEURE", FieldType.UnicodeString, 14)]
        private string private_sHeure = null;
        public string sHeure
        {
            get => !string.IsNullOrEmpty(this.private_sHeure) ? this.private_sHeure : "";
            set => this.private_sHeure = (value == null ? "" : value);
        }

        [KbmField("ALE_B_LU", FieldType.Boolean)]
        public bool bLu { get; set; }


        #endregion

        #region constructeur, remplissage à partir de l'enregistrement, copie vers enregistrement
        public BRIDATOAlerte()
        {
        }

        public BRIDATOAlerte(Gestion.Dossier.BRIDATOEnrAlerte _BRIDATOEnrAlerte)
        {
            this.idId = _BRIDATOEnrAlerte.idId;
            this.iType = _BRIDATOEnrAlerte.iType;
            this.sLib = _BRIDATOEnrAlerte.sLib;
            this.iCodeLie = _BRIDATOEnrAlerte.iCodeLie;
            this.sHeure = _BRIDATOEnrAlerte.sHeure;
            this.bLu = _BRIDATOEnrAlerte.bLu;
        }

        /// <summary>
        /// idId is left untouched, so the record keeps its own identifier. Because enr is passed by
        /// ref, the writes reach the caller's variable.
        /// </summary>
        internal void CopierValeursVersEnr(ref Gestion.Dossier.BRIDATOEnrAlerte enr)
        {
            enr.iType = this.iType;
            enr.sLib = this.sLib;
            enr.iCodeLie = this.iCodeLie;
            enr.sHeure = this.sHeure;
            enr.bLu = this.bLu;
        }
        #endregion
    }
}
