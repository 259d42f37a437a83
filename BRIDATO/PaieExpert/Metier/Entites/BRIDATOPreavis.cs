/*
 * Carries one notice entry tied to a contract by CTT_ID, made of a two-character type code and
 * start and end dates held as eight-character strings. It loads from a BRIDATOEnrPreavis record
 * through its constructor and writes back through CopierValeursVersEnr, which leaves the
 * identifier alone. Its string properties turn null into an empty string on both read and write,
 * so neither the entity nor a record it fills gets null from them.
 */
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;
using BRIDATO.PaieExpert.Gestion.Dossier;

namespace BRIDATO.PaieExpert.Metier.Entites
{
    public sealed class BRIDATOPreavis
    {
        /// <summary>
        /// Types de préavis (PRE_TYPE) que le métier crée lui-même : les codes du contrat.
        /// </summary>
        public enum TypeParDefaut
        {
            /// <summary>
            /// Bound to the contract's TypePreavis value, so the two enums stay numerically equal.
            /// </summary>
            NonEffectuePaye = (int)BRIDATOEnrContrat.TypePreavis.NonEffectuePaye
        }

#region GÉNÉRATION CODE

#line hidden     
        [KbmField("PRE_ID", FieldType.kftInt32)]
        public int idId { get; set; } = 0;

        /// <summary>
        /// The column attribute sits on the backing field rather than the property and limits the
        /// column to 2 characters.
        /// </summary>
        [KbmField("PRE_TYPE", FieldType.kftString, 2)]
        private string private_sType = string.Empty;
        public string sType
        {
            get
            {
                // Falls back to an empty string if the field holds null, so readers never receive
                // null.
                return (!string.IsNullOrEmpty(private_sType)) ? private_sType : "";
            }
            set
            {
                // Null becomes an empty string; any other value is stored unchanged.
                if (value == null) { value = ""; }
                private_sType = value;
            }
        }

        /// <summary>
        /// Kept as an 8-character string rather than a date type, and nothing here checks its
        /// format.
        /// </summary>
        [KbmField("PRE_DATE_DEB", FieldType.kftString, 8)]
        private string private_dDateDeb = string.Empty;
        public string dDateDeb
        {
            get
            {
                return (!string.IsNullOrEmpty(private_dDateDeb)) ? private_dDateDeb : "";
            }
            set
            {
                if (value == null) { value = ""; }
                private_dDateDeb = value;
            }
        }

        [KbmField("PRE_DATE_FIN", FieldType.kftString, 8)]
        private string private_dDateFin = string.Empty;
        public string dDateFin
        {
            get
            {
                return (!string.IsNullOrEmpty(private_dDateFin)) ? private_dDateFin : "";
            }
            set
            {
                if (value == null) { value = ""; }
                private_dDateFin = value;
            }
        }

        [KbmField("CTT_ID", FieldType.kftInt32)]
        public int idCtt { get; set; } = 0;

#line default

#region Contructeurs        

        public BRIDATOPreavis()
        {

        }

        /// <summary>
        /// Assigns through the properties, so null strings from the record arrive as empty strings.
        /// </summary>
        public BRIDATOPreavis(BRIDATOEnrPreavis _BRIDATOEnrPreavis)
        {
            idId = _BRIDATOEnrPreavis.idId;
            sType = _BRIDATOEnrPreavis.sType;
            dDateDeb = _BRIDATOEnrPreavis.dDateDeb;
            dDateFin = _BRIDATOEnrPreavis.dDateFin;
            idCtt = _BRIDATOEnrPreavis.idCtt;
        }

#endregion

#region Méthodes internes

        /// <summary>
        /// Copies everything except idId, so the record keeps its own identifier.
        /// </summary>
        internal void CopierValeursVersEnr(ref BRIDATOEnrPreavis enr)
        {
            enr.sType = sType;
            enr.dDateDeb = dDateDeb;
            enr.dDateFin = dDateFin;
            enr.idCtt = idCtt;
        }

#endregion

#endregion // GÉNÉRATION CODE
    }
}
