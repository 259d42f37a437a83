/*
 * Holds one salary advance entry for an employee contract and converts it to and from a
 * BRIDATOEnrAvance_saisie_salaire record. The copy constructor loads every value from a record,
 * including idId. CopierValeursVersEnr writes every value back except idId, so the target record
 * keeps its own identifier. Text columns live in private fields tagged with the Kbm mapping
 * attribute, and public wrappers guarantee that callers never read null. PeriodeDebut and
 * PeriodeBulletin give DateTime views over the two period strings and hold no state of their own.
 */
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.Util;
using Bridato.UtilsDivers.Kbm;
using System;

namespace BRIDATO.PaieExpert.Metier.Entites
{
    /// <summary>
    /// Entité des avances sur salaire.
    /// </summary>
    public sealed class BRIDATOAvanceSaisie
    {
        /// <summary>
        /// Propriété "Identifiant".
        /// </summary>
        [Bridato.UtilsDivers.Kbm.Auto.KbmFieldAttribute("ASS_ID", Bridato.UtilsDivers.Kbm.FieldType.Int, 0, 0)]
        public int idId { get; set; }

        /// <summary>
        /// Propriété "lien contrat salarié".
        /// </summary>
        [Bridato.UtilsDivers.Kbm.Auto.KbmFieldAttribute("CTT_ID", Bridato.UtilsDivers.Kbm.FieldType.Int, 0, 0)]
        public int idCtt { get; set; }

        /// <summary>
        /// Propriété "type de sais ie".
        /// </summary>
        [Bridato.UtilsDivers.Kbm.Auto.KbmFieldAttribute("ASS_TYPE", Bridato.UtilsDivers.Kbm.FieldType.Str, 1, 0)]
        private string private_sType;

        /// <summary>
        /// Wraps the one-character ASS_TYPE field. The getter turns a null or empty backing value
        /// into "", and the setter stores null as "", so a read never yields null.
        /// </summary>
        public string sType
        {
            get
            {
                // Before any set, the backing field is null by default, and this check covers that
                // case as well as an explicitly empty value.
                if (!string.IsNullOrEmpty(private_sType))
                    return private_sType;
                return "";
            }
            set
            {
                if (value == null)
                    value = "";
                private_sType = value;
            }
        }

        /// <summary>
        /// Propriété "montant total".
        /// </summary>
        [Bridato.UtilsDivers.Kbm.Auto.KbmFieldAttribute("ASS_R_MONTANT", Bridato.UtilsDivers.Kbm.FieldType.Double, 0, 0)]
        public double rMontant { get; set; }

        /// <summary>
        /// Propriété "taux de retenue".
        /// </summary>
        [Bridato.UtilsDivers.Kbm.Auto.KbmFieldAttribute("ASS_R_TX_RETENU", Bridato.UtilsDivers.Kbm.FieldType.Double, 0, 0)]
        public double? rTxRetenu { get; set; }

        /// <summary>
        /// Propriété "montant par mensualité".
        /// </summary>
        [Bridato.UtilsDivers.Kbm.Auto.KbmFieldAttribute("ASS_R_MTT_RETENU", Bridato.UtilsDivers.Kbm.FieldType.Double, 0, 0)]
        public double? rMttRetenu { get; set; }

        /// <summary>
        /// Propriété "Mois debut".
        /// </summary>
        [Bridato.UtilsDivers.Kbm.Auto.KbmFieldAttribute("ASS_PERIODE_DEBUT", Bridato.UtilsDivers.Kbm.FieldType.Str, 6, 0)]
        private string private_sPeriodeDebut;

        /// <summary>
        /// Applies the same null-to-empty rule as sType to the six-character start period string
        /// that PeriodeDebut reads and writes.
        /// </summary>
        public string sPeriodeDebut
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sPeriodeDebut))
                    return private_sPeriodeDebut;
                return "";
            }
            set
            {
                if (value == null)
                    value = "";
                private_sPeriodeDebut = value;
            }
        }

        /// <summary>
        /// Propriété "Période de début".
        /// </summary>
        public DateTime? PeriodeDebut
        {
            // An empty start period returns null without calling the converter. Any other string
            // is parsed by BRIDATODate with the AAAAMM format.
            get
            {
                if (!string.IsNullOrEmpty(sPeriodeDebut))
                    return BRIDATODate.DateChaineVersDateTime(sPeriodeDebut, BRIDATODate.Format.AAAAMM);
                else
                    return null;
            }
            // Writes through sPeriodeDebut, so assigning null stores "" and a later read returns
            // null again. A DateTime is formatted with AAAAMM before it is stored.
            set
            {
                sPeriodeDebut = value != null ? BRIDATODate.DateTimeVersDateChaine((DateTime)value, BRIDATODate.Format.AAAAMM) : string.Empty;
            }
        }

        /// <summary>
        /// Propriété "Montant deja rembourse".
        /// </summary>
        [Bridato.UtilsDivers.Kbm.Auto.KbmFieldAttribute("ASS_R_MTT_REMBOURSE", Bridato.UtilsDivers.Kbm.FieldType.Double, 0, 0)]
        public double rMttRembourse { get; set; }

        /// <summary>
        /// Propriété "Type de saisie".
        /// </summary>
        [Bridato.UtilsDivers.Kbm.Auto.KbmFieldAttribute("ASS_I_TYPE_SAISIE", Bridato.UtilsDivers.Kbm.FieldType.Int, 0, 0)]
        public int iTypeSaisie { get; set; }

        /// <summary>
        /// Propriété "Nb.a charge".
        /// </summary>
        [Bridato.UtilsDivers.Kbm.Auto.KbmFieldAttribute("ASS_I_NB_A_CHARGE", Bridato.UtilsDivers.Kbm.FieldType.Int, 0, 0)]
        public int iNbACharge { get; set; }

        /// <summary>
        /// Propriété "Mois bulletin".
        /// </summary>
        [Bridato.UtilsDivers.Kbm.Auto.KbmFieldAttribute("ASS_PERIODE_BULLETIN", Bridato.UtilsDivers.Kbm.FieldType.Str, 6, 0)]
        private string private_sPeriodeBulletin;

        /// <summary>
        /// Stores the payslip month string under the same null-to-empty rule, and PeriodeBulletin
        /// is its DateTime view.
        /// </summary>
        public string sPeriodeBulletin
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sPeriodeBulletin))
                    return private_sPeriodeBulletin;
                return "";
            }
            set
            {
                if (value == null)
                    value = "";
                private_sPeriodeBulletin = value;
            }
        }

        /// <summary>
        /// Propriété "Période bulletin".
        /// </summary>
        public DateTime? PeriodeBulletin
        {
            // Mirrors PeriodeDebut for the payslip period. An empty string maps to null in both
            // directions, and other values go through BRIDATODate with the AAAAMM format.
            get
            {
                if (!string.IsNullOrEmpty(sPeriodeBulletin))
                    return BRIDATODate.DateChaineVersDateTime(sPeriodeBulletin, BRIDATODate.Format.AAAAMM);
                else
                    return null;
            }
            set
            {
                sPeriodeBulletin = value != null ? BRIDATODate.DateTimeVersDateChaine((DateTime)value, BRIDATODate.Format.AAAAMM) : string.Empty;
            }
        }

        /// <summary>
        /// Propriété "Reference de l enregistrement".
        /// </summary>
        [Bridato.UtilsDivers.Kbm.Auto.KbmFieldAttribute("ASS_REFERENCE", Bridato.UtilsDivers.Kbm.FieldType.Str, 20, 0)]
        private string private_sReference;

        /// <summary>
        /// Holds reference text of up to 20 characters per its mapping attribute, with null
        /// normalised to "" on both read and write.
        /// </summary>
        public string sReference
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sReference))
                    return private_sReference;
                return "";
            }
            set
            {
                if (value == null)
                    value = "";
                private_sReference = value;
            }
        }

        /// <summary>
        /// Constructeur.
        /// </summary>
        public BRIDATOAvanceSaisie()
        {
        }

        /// <summary>
        /// Constructeur avec affectation.
        /// </summary>
        public BRIDATOAvanceSaisie(BRIDATOEnrAvance_saisie_salaire _BRIDATOEnrAvance_saisie_salaire)
        {
            // Values are assigned through the public properties, so null strings from the record
            // arrive here as "". A null record makes this first access throw a
            // NullReferenceException.
            idId = _BRIDATOEnrAvance_saisie_salaire.idId;
            idCtt = _BRIDATOEnrAvance_saisie_salaire.idCtt;
            sType = _BRIDATOEnrAvance_saisie_salaire.sType;
            rMontant = _BRIDATOEnrAvance_saisie_salaire.rMontant;
            rTxRetenu = _BRIDATOEnrAvance_saisie_salaire.rTxRetenu;
            rMttRetenu = _BRIDATOEnrAvance_saisie_salaire.rMttRetenu;
            sPeriodeDebut = _BRIDATOEnrAvance_saisie_salaire.sPeriodeDebut;
            rMttRembourse = _BRIDATOEnrAvance_saisie_salaire.rMttRembourse;
            iTypeSaisie = _BRIDATOEnrAvance_saisie_salaire.iTypeSaisie;
            iNbACharge = _BRIDATOEnrAvance_saisie_salaire.iNbACharge;
            sPeriodeBulletin = _BRIDATOEnrAvance_saisie_salaire.sPeriodeBulletin;
            sReference = _BRIDATOEnrAvance_saisie_salaire.sReference;
        }

        /// <summary>
        /// Copie les valeurs depuis l'objet courant vers un enregistrement.
        /// </summary>
        /// <param name="enr">enregistrement.</param>
        internal void CopierValeursVersEnr(ref BRIDATOEnrAvance_saisie_salaire enr)
        {
            // idId is not written, so the record's identifier stays as it was, and only the eleven
            // other values are copied. The ref parameter lets these assignments reach the caller's
            // variable even if the record type is a value type. Text values are read through the
            // getters, so the record never receives null from this entity.
            enr.idCtt = this.idCtt;
            enr.sType = this.sType;
            enr.rMontant = this.rMontant;
            enr.rTxRetenu = this.rTxRetenu;
            enr.rMttRetenu = this.rMttRetenu;
            enr.sPeriodeDebut = this.sPeriodeDebut;
            enr.rMttRembourse = this.rMttRembourse;
            enr.iTypeSaisie = this.iTypeSaisie;
            enr.iNbACharge = this.iNbACharge;
            enr.sPeriodeBulletin = this.sPeriodeBulletin;
            enr.sReference = this.sReference;
        }
    }
}
