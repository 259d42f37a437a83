/*
 * Holds one VR_ row: a value tied to a reference (REF_ID) and to an establishment, employee and
 * contract, with a period, a label, a PC_CODE, a start and end date and a keep flag. Seven string
 * columns sit behind properties that store and return "" in place of null. The identifiers and the
 * flag are attributed auto-properties. The record constructor loads everything from a
 * BRIDATOEnrValeur_reference, and CopierValeursVersEnr writes it back except idId. DonneeTypeRef
 * has no column mapping and is not part of either copy.
 */
using System;
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;

using BRIDATO.PaieExpert.Gestion.Dossier;

namespace BRIDATO.PaieExpert.Metier.Entites {

    public sealed class BRIDATOValeur_reference {

        #region Membres privés
        /// <summary>
        /// The period and both dates map to fixed-width string columns of 6 and 8 characters; the
        /// setters do not check their length or format.
        /// </summary>
        [KbmFieldAttribute("VR_PERIODE", FieldType.String, 6)]
        private string private_sPeriode;
        /// <summary>
        /// sValeur is held as text in a 10-character column, even where the stored value is
        /// numeric.
        /// </summary>
        [KbmFieldAttribute("VR_VALEUR", FieldType.String, 10)]
        private string private_sValeur;
        [KbmFieldAttribute("VR_REF_LIBELLE", FieldType.String, 45)]
        private string private_sRefLibelle;
        [KbmFieldAttribute("PC_CODE", FieldType.String, 20)]
        private string private_sPcCode;
        [KbmFieldAttribute("VR_DATE_DEB", FieldType.String, 8)]
        private string private_sDateDeb;
        [KbmFieldAttribute("VR_DATE_FIN", FieldType.String, 8)]
        private string private_sDateFin;
        #endregion Membres privés

        #region Accesseurs
        [KbmFieldAttribute("VR_ID", FieldType.Integer)]
        public int idId { set; get; }
        [KbmFieldAttribute("REF_ID", FieldType.Integer)]
        public int idRef { set; get; }
        public string sPeriode {
            get {
                // Returns "" when the field is null, as it is before any assignment, or empty.
                if (!string.IsNullOrEmpty(private_sPeriode)) {
                    return private_sPeriode;
                }
                return "";
            }
            set {
                // With this null-to-"" rule, sPeriode = null reads back as "".
                if (value == null) {
                    value = "";
                }
                private_sPeriode = value;
            }
        }
        /// <summary>
        /// The establishment, employee and contract ids are separate attributed integers, and each
        /// stays 0 unless it is set.
        /// </summary>
        [KbmFieldAttribute("ETAB_ID", FieldType.Integer)]
        public int idEtab { set; get; }
        [KbmFieldAttribute("SAL_ID", FieldType.Integer)]
        public int idSal { set; get; }
        [KbmFieldAttribute("CTT_ID", FieldType.Integer)]
        public int idCtt { set; get; }
        public string sValeur {
            get {
                if (!string.IsNullOrEmpty(private_sValeur)) {
                    return private_sValeur;
                }
                return "";
            }
            set {
                if (value == null) {
                    value = "";
                }
                private_sValeur = value;
            }
        }
        public string sRefLibelle {
            get {
                if (!string.IsNullOrEmpty(private_sRefLibelle)) {
                    return private_sRefLibelle;
                }
                return "";
            }
            set {
                if (value == null) {
                    value = "";
                }
                private_sRefLibelle = value;
            }
        }
        public string sPcCode {
            get {
                if (!string.IsNullOrEmpty(private_sPcCode)) {
                    return private_sPcCode;
                }
                return "";
            }
            set {
                if (value == null) {
                    value = "";
                }
                private_sPcCode = value;
            }
        }
        public string sDateDeb {
            get {
                if (!string.IsNullOrEmpty(private_sDateDeb)) {
                    return private_sDateDeb;
                }
                return "";
            }
            set {
                if (value == null) {
                    value = "";
                }
                private_sDateDeb = value;
            }
        }
        public string sDateFin {
            get {
                if (!string.IsNullOrEmpty(private_sDateFin)) {
                    return private_sDateFin;
                }
                return "";
            }
            set {
                if (value == null) {
                    value = "";
                }
                private_sDateFin = value;
            }
        }
        /// <summary>
        /// Logical column mapped to a bool, so an unset flag is false.
        /// </summary>
        [KbmFieldAttribute("VR_B_MAINTIEN", FieldType.Logical)]
        public bool bMaintien { set; get; }
        #endregion Accesseurs

        #region Constructeurs
        /// <summary>
        /// Ids stay 0, bMaintien is false, every string reads as "", and DonneeTypeRef is null.
        /// </summary>
        public BRIDATOValeur_reference() : base() {
        }

        /// <summary>
        /// Copies all twelve mapped values including idId; DonneeTypeRef is not set here and stays
        /// null.
        /// </summary>
        public BRIDATOValeur_reference(BRIDATOEnrValeur_reference _BRIDATOEnrValeur_reference) {
            this.idId = _BRIDATOEnrValeur_reference.idId;
            this.idRef = _BRIDATOEnrValeur_reference.idRef;
            this.sPeriode = _BRIDATOEnrValeur_reference.sPeriode;
            this.idEtab = _BRIDATOEnrValeur_reference.idEtab;
            this.idSal = _BRIDATOEnrValeur_reference.idSal;
            this.idCtt = _BRIDATOEnrValeur_reference.idCtt;
            this.sValeur = _BRIDATOEnrValeur_reference.sValeur;
            this.sRefLibelle = _BRIDATOEnrValeur_reference.sRefLibelle;
            this.sPcCode = _BRIDATOEnrValeur_reference.sPcCode;
            this.sDateDeb = _BRIDATOEnrValeur_reference.sDateDeb;
            this.sDateFin = _BRIDATOEnrValeur_reference.sDateFin;
            this.bMaintien = _BRIDATOEnrValeur_reference.bMaintien;
        }
        #endregion Constructeurs

        #region methodes internes
        /// <summary>
        /// Eleven values are written and idId is skipped, so a record with idId 5 still has 5
        /// afterwards.
        /// </summary>
        internal void CopierValeursVersEnr(ref BRIDATOEnrValeur_reference enr) {
            enr.idRef = this.idRef;
            enr.sPeriode = this.sPeriode;
            enr.idEtab = this.idEtab;
            enr.idSal = this.idSal;
            enr.idCtt = this.idCtt;
            enr.sValeur = this.sValeur;
            enr.sRefLibelle = this.sRefLibelle;
            enr.sPcCode = this.sPcCode;
            enr.sDateDeb = this.sDateDeb;
            enr.sDateFin = this.sDateFin;
            enr.bMaintien = this.bMaintien;
        }

        /// <summary>
        /// Nullable and without a KbmFieldAttribute; neither the record constructor nor
        /// CopierValeursVersEnr touches it, so it survives only on this object.
        /// </summary>
        public int? DonneeTypeRef { get; set; }
        #endregion methodes internes
    }
}
