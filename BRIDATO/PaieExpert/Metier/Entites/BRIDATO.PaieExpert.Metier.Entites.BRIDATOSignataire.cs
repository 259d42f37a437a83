/*
 * Holds one signatory row of an establishment as a plain entity whose members carry
 * KbmFieldAttribute column mappings. The text columns live in private fields behind properties
 * that turn null into an empty string on both read and write. The two identifiers are attributed
 * auto-properties. The record constructor loads every value from a BRIDATOEnrSignataire, and
 * CopierValeursVersEnr writes them back except idId, so a load-and-copy round trip never changes
 * the record's identifier.
 */
using System;
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;

using BRIDATO.PaieExpert.Gestion.Dossier;

namespace BRIDATO.PaieExpert.Metier.Entites {

    public sealed class BRIDATOSignataire {

        #region Membres privés
        /// <summary>
        /// The attribute sits on the backing field rather than on sNomPrenom and gives the column
        /// name, a string type and a length of 80; the setter does not cut values to that length.
        /// </summary>
        [KbmFieldAttribute("SIGN_NOM_PRENOM", FieldType.String, 80)]
        private string private_sNomPrenom;
        [KbmFieldAttribute("SIGN_QUALITE", FieldType.String, 50)]
        private string private_sQualite;
        [KbmFieldAttribute("SIGN_CPLT_QUALITE", FieldType.String, 50)]
        private string private_sCpltQualite;
        [KbmFieldAttribute("SIGN_AFFECTATION", FieldType.String, 50)]
        private string private_sAffectation;
        #endregion Membres privés

        #region Accesseurs
        [KbmFieldAttribute("SIGN_ID", FieldType.Integer)]
        public int idId { set; get; }
        [KbmFieldAttribute("ETAB_ID", FieldType.Integer)]
        public int idEtab { set; get; }
        public string sNomPrenom {
            get {
                // A field that was never assigned is still null, so the getter returns "" for that
                // case as well as for an empty value, and callers never receive null.
                if (!string.IsNullOrEmpty(private_sNomPrenom)) {
                    return private_sNomPrenom;
                }
                return "";
            }
            set {
                // Null is replaced before it is stored: sNomPrenom = null leaves the field at ""
                // and the getter then returns "".
                if (value == null) {
                    value = "";
                }
                private_sNomPrenom = value;
            }
        }
        public string sQualite {
            get {
                if (!string.IsNullOrEmpty(private_sQualite)) {
                    return private_sQualite;
                }
                return "";
            }
            set {
                if (value == null) {
                    value = "";
                }
                private_sQualite = value;
            }
        }
        public string sCpltQualite {
            get {
                if (!string.IsNullOrEmpty(private_sCpltQualite)) {
                    return private_sCpltQualite;
                }
                return "";
            }
            set {
                if (value == null) {
                    value = "";
                }
                private_sCpltQualite = value;
            }
        }
        public string sAffectation {
            get {
                if (!string.IsNullOrEmpty(private_sAffectation)) {
                    return private_sAffectation;
                }
                return "";
            }
            set {
                if (value == null) {
                    value = "";
                }
                private_sAffectation = value;
            }
        }
        #endregion Accesseurs

        #region Constructeurs
        /// <summary>
        /// Leaves both identifiers at 0 and every text field null, which the getters report as "".
        /// </summary>
        public BRIDATOSignataire()
            : base() {
        }

        /// <summary>
        /// Copies all six values including idId; the string setters normalise any null coming from
        /// the record.
        /// </summary>
        public BRIDATOSignataire(BRIDATOEnrSignataire _BRIDATOEnrSignataire) {
            this.idId = _BRIDATOEnrSignataire.idId;
            this.idEtab = _BRIDATOEnrSignataire.idEtab;
            this.sNomPrenom = _BRIDATOEnrSignataire.sNomPrenom;
            this.sQualite = _BRIDATOEnrSignataire.sQualite;
            this.sCpltQualite = _BRIDATOEnrSignataire.sCpltQualite;
            this.sAffectation = _BRIDATOEnrSignataire.sAffectation;
        }
        #endregion Constructeurs

        #region methodes internes
        /// <summary>
        /// idId is not written, so a record holding idId 12 keeps 12 whatever this entity holds;
        /// the ref parameter makes the writes land in the caller's variable.
        /// </summary>
        internal void CopierValeursVersEnr(ref BRIDATOEnrSignataire enr) {
            enr.idEtab = this.idEtab;
            enr.sNomPrenom = this.sNomPrenom;
            enr.sQualite = this.sQualite;
            enr.sCpltQualite = this.sCpltQualite;
            enr.sAffectation = this.sAffectation;
        }
        #endregion methodes internes
    }
}
