/*
 * Holds one set of shared-level event parameters as a flat entity whose members are tagged with
 * KbmField column names, and moves the values to and from a
 * Gestion.Commun.BRIDATOEnrParam_evenement record. The copy constructor reads every member from
 * the record, idId included. CopierValeursVersEnr writes back everything except idId, so a round
 * trip can change the record's contents but not its identifier. String members live in private
 * tagged fields behind properties that turn null into an empty string, so reads through the
 * properties never yield null. rTaux1 is the only nullable value and keeps null in both
 * directions.
 */
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;
using System;

//==========================================
// Extrait des Paramètres Evénement Commun
//
// ATTENTION !
//==========================================
//
// Cette classe ne doit pas être renommée ni son namespace modifié
// 
namespace BRIDATO.PaieExpert.Metier.Entites
{
    /// <summary>
    /// There are only two constructors, the parameterless one and the one that copies from a
    /// record. A new instance has every number at zero, every flag false and rTaux1 null, and every
    /// string property reads as empty because the getters map a null backing field to "".
    /// </summary>
    public sealed class BRIDATOParamEvenementCommun
    {

        /// <summary>
        /// PE_ID is read in by the copy constructor, but CopierValeursVersEnr never writes it back,
        /// so changing idId on the entity has no effect on the record.
        /// </summary>
        [KbmField("PE_ID", FieldType.Integer, 0, 0)]
        public int idId { get; set; }

        /// <summary>
        /// The KbmField attribute sits on the backing field, not on the property, so the
        /// empty-string fallback below applies only to reads through sLibelle. The field itself
        /// stays null until something assigns it.
        /// </summary>
        [KbmField("PE_LIBELLE", FieldType.String, 100, 0)]
        private string private_sLibelle;
        public string sLibelle
        {
            get
            {
                // Null and empty both come back as "", so a caller cannot tell an unset label from
                // one explicitly set to empty.
                if (!string.IsNullOrEmpty(private_sLibelle))
                    return private_sLibelle;
                else
                    return "";
            }
            set
            {
                // Null is replaced before it is stored, so after any assignment through the
                // property the backing field holds a non-null string. For example, sLibelle = null
                // leaves private_sLibelle equal to "".
                if (value == null)
                    value = "";
                private_sLibelle = value;
            }
        }

        [KbmField("PE_I_COULEUR_FOND", FieldType.Integer, 0, 0)]
        public int iCouleurFond { get; set; }

        [KbmField("PE_I_COULEUR_STYLO", FieldType.Integer, 0, 0)]
        public int iCouleurStylo { get; set; }

        [KbmField("PE_B_INVISIBLE", FieldType.Boolean, 0, 0)]
        public bool bInvisible { get; set; }

        [KbmField("PE_R_JRS_ACQUIS_MOIS", FieldType.Double, 0, 0)]
        public double rJrsAcquisMois { get; set; }

        [KbmField("PE_I_MOIS_BASCULE", FieldType.Integer, 0, 0)]
        public int iMoisBascule { get; set; }

        [KbmField("PE_R_TAUX_PROVISION", FieldType.Double, 0, 0)]
        public double rTauxProvision { get; set; }

        [KbmField("PE_I_DECOMPTE_JRS", FieldType.Integer, 0, 0)]
        public int iDecompteJrs { get; set; }

        [KbmField("PE_I_MOIS_CLOTURE", FieldType.Integer, 0, 0)]
        public int iMoisCloture { get; set; }

        [KbmField("PE_B_RAZ_RELIQUAT", FieldType.Boolean, 0, 0)]
        public bool bRazReliquat { get; set; }

        /// <summary>
        /// Same pattern as sLibelle: the attribute is on the private field, and the property
        /// converts null to an empty string both when writing and when reading.
        /// </summary>
        [KbmField("PE_UNITE", FieldType.String, 2, 0)]
        private string private_sUnite;
        public string sUnite
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sUnite))
                    return private_sUnite;
                else
                    return "";
            }
            set
            {
                if (value == null)
                    value = "";
                private_sUnite = value;
            }
        }

        [KbmField("PE_B_SUBROGATION", FieldType.Boolean, 0, 0)]
        public bool bSubrogation { get; set; }

        [KbmField("PE_B_MAINTIEN", FieldType.Boolean, 0, 0)]
        public bool bMaintien { get; set; }

        [KbmField("PE_DECOMPTE_ANC", FieldType.String, 2, 0)]
        private string private_sDecompteAnc;
        public string sDecompteAnc
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sDecompteAnc))
                    return private_sDecompteAnc;
                else
                    return "";
            }
            set
            {
                if (value == null)
                    value = "";
                private_sDecompteAnc = value;
            }
        }

        [KbmField("PE_MODE_CALCUL_DECOMPTE_ABS", FieldType.String, 2, 0)]
        private string private_sModeCalculDecompteAbs;
        public string sModeCalculDecompteAbs
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sModeCalculDecompteAbs))
                    return private_sModeCalculDecompteAbs;
                else
                    return "";
            }
            set
            {
                if (value == null)
                    value = "";
                private_sModeCalculDecompteAbs = value;
            }
        }

        /// <summary>
        /// ET_CODE and EF_CODE carry no PE_ prefix, unlike the other columns here, but their
        /// properties use the same null-to-empty handling.
        /// </summary>
        [KbmField("ET_CODE", FieldType.String, 10, 0)]
        private string private_sEtCode;
        public string sEtCode
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sEtCode))
                    return private_sEtCode;
                else
                    return "";
            }
            set
            {
                if (value == null)
                    value = "";
                private_sEtCode = value;
            }
        }

        [KbmField("EF_CODE", FieldType.String, 10, 0)]
        private string private_sEfCode;
        public string sEfCode
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sEfCode))
                    return private_sEfCode;
                else
                    return "";
            }
            set
            {
                if (value == null)
                    value = "";
                private_sEfCode = value;
            }
        }

        [KbmField("PE_B_RENONCE_FRACT", FieldType.Boolean, 0, 0)]
        public bool bRenonceFract { get; set; }

        /// <summary>
        /// Unlike the other numeric members, rTaux1 is nullable. A missing rate stays null when
        /// copied in or out instead of becoming zero, so readers must check HasValue before using
        /// it.
        /// </summary>
        [KbmField("PE_R_TAUX1", FieldType.Double, 0, 0)]
        public Nullable<double> rTaux1 { get; set; }

        /// <summary>
        /// Plain double: an unset value reads as 0, not null, so zero and "not given" look the same
        /// here.
        /// </summary>
        [KbmField("PE_R_PRORATA_ABSENCE", FieldType.Double, 0, 0)]
        public double rProrataAbsence { get; set; }

        //-----------------------------------------
        // Constructeur par défaut OBLIGATOIRE
        //-----------------------------------------
        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public BRIDATOParamEvenementCommun()
        {
        }
        //---------------------------------------------
        // Constructeur par copie 
        //---------------------------------------------
        /// <summary>
        /// Constructeur qui alimente l'entité depuis l'enregistrement des paramètres
        /// </summary>
        /// <param name="_BRIDATOEnrParam_evenement">Enregistrement paramètre des événements</param>
        public BRIDATOParamEvenementCommun(BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrParam_evenement _BRIDATOEnrParam_evenement)
        {
            // Values are copied member by member from the record. String members go through their
            // setters, so a null text in the record is stored here as an empty string.
            this.idId = _BRIDATOEnrParam_evenement.idId;
            this.sLibelle = _BRIDATOEnrParam_evenement.sLibelle;
            this.iCouleurFond = _BRIDATOEnrParam_evenement.iCouleurFond;
            this.iCouleurStylo = _BRIDATOEnrParam_evenement.iCouleurStylo;
            this.bInvisible = _BRIDATOEnrParam_evenement.bInvisible;
            this.rJrsAcquisMois = _BRIDATOEnrParam_evenement.rJrsAcquisMois;
            this.iMoisBascule = _BRIDATOEnrParam_evenement.iMoisBascule;
            this.rTauxProvision = _BRIDATOEnrParam_evenement.rTauxProvision;
            this.iDecompteJrs = _BRIDATOEnrParam_evenement.iDecompteJrs;
            this.iMoisCloture = _BRIDATOEnrParam_evenement.iMoisCloture;
            this.bRazReliquat = _BRIDATOEnrParam_evenement.bRazReliquat;
            this.sUnite = _BRIDATOEnrParam_evenement.sUnite;
            this.bSubrogation = _BRIDATOEnrParam_evenement.bSubrogation;
            this.bMaintien = _BRIDATOEnrParam_evenement.bMaintien;
            this.sDecompteAnc = _BRIDATOEnrParam_evenement.sDecompteAnc;
            this.sModeCalculDecompteAbs = _BRIDATOEnrParam_evenement.sModeCalculDecompteAbs;
            this.sEtCode = _BRIDATOEnrParam_evenement.sEtCode;
            this.sEfCode = _BRIDATOEnrParam_evenement.sEfCode;
            this.bRenonceFract = _BRIDATOEnrParam_evenement.bRenonceFract;
            // Copied as a nullable value, so null in the record stays null on the entity.
            this.rTaux1 = _BRIDATOEnrParam_evenement.rTaux1;
            this.rProrataAbsence = _BRIDATOEnrParam_evenement.rProrataAbsence;
        }
        //-------------------------------------------
        /// <summary>
        /// Permet de copier les valeurs de l'entité vers l'enregistrement des paramètres
        /// </summary>
        /// <param name="enr">Enregistrement des paramètres</param>
        internal void CopierValeursVersEnr(ref BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrParam_evenement enr)
        {
            // idId is deliberately not written, so the record keeps its own identifier and only
            // the other values are overwritten. Strings are read through the getters, so the
            // record receives "" rather than null for any unset text. Because enr is passed by
            // ref, the writes land in the caller's variable itself, even when the record type is a
            // value type.
            enr.sLibelle = this.sLibelle;
            enr.iCouleurFond = this.iCouleurFond;
            enr.iCouleurStylo = this.iCouleurStylo;
            enr.bInvisible = this.bInvisible;
            enr.rJrsAcquisMois = this.rJrsAcquisMois;
            enr.iMoisBascule = this.iMoisBascule;
            enr.rTauxProvision = this.rTauxProvision;
            enr.iDecompteJrs = this.iDecompteJrs;
            enr.iMoisCloture = this.iMoisCloture;
            enr.bRazReliquat = this.bRazReliquat;
            enr.sUnite = this.sUnite;
            enr.bSubrogation = this.bSubrogation;
            enr.bMaintien = this.bMaintien;
            enr.sDecompteAnc = this.sDecompteAnc;
            enr.sModeCalculDecompteAbs = this.sModeCalculDecompteAbs;
            enr.sEtCode = this.sEtCode;
            enr.sEfCode = this.sEfCode;
            enr.bRenonceFract = this.bRenonceFract;
            // A null rate on the entity is written back as null, not as zero.
            enr.rTaux1 = this.rTaux1;
            // This is the last value written. After the call, the record matches the entity in all
            // 20 members copied here, which is every member except idId.
            enr.rProrataAbsence = this.rProrataAbsence;
        }

    }
}
