/*
 * Holds one set of dossier-level event parameters as a flat entity whose members are tagged with
 * KbmField column names, and moves the values to and from a
 * Gestion.Dossier.BRIDATOEnrParam_evenement record. It follows the same scheme as the shared-level
 * entity in this namespace but carries many more values: fund contact texts; bank, organisation
 * and establishment identifiers; three nullable rates; and a run of calculation flags. The copy
 * constructor reads every member, idId included, while CopierValeursVersEnr writes back all but
 * idId. String members sit in private tagged fields behind properties that turn null into an empty
 * string.
 */
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;
using System;

//==========================================
// Extrait des Paramètres Evénement Dossier
//
// ATTENTION !
//==========================================
//
// Cette classe ne doit pas être renommée ni son namespace modifié
// 
namespace BRIDATO.PaieExpert.Metier.Entites
{
    /// <summary>
    /// The two constructors are the only ways to build an instance. A new one has every number at
    /// zero, every flag false and the three rates null, and every string property reads as empty.
    /// </summary>
    public sealed class BRIDATOParamEvenementDossier
    {

        /// <summary>
        /// PE_ID is read in by the copy constructor but never written back by CopierValeursVersEnr,
        /// so the record's identifier cannot be changed through this entity.
        /// </summary>
        [KbmField("PE_ID", FieldType.Integer, 0, 0)]
        public int idId { get; set; }

        /// <summary>
        /// The attribute is on the backing field, not on the property, so the fallback to ""
        /// applies only when reading through sLibelle. The field itself is null until first
        /// assigned.
        /// </summary>
        [KbmField("PE_LIBELLE", FieldType.String, 100, 0)]
        private string private_sLibelle;
        public string sLibelle
        {
            get
            {
                // Null and empty both read back as "", so an unset label cannot be told apart from
                // an empty one.
                if (!string.IsNullOrEmpty(private_sLibelle))
                    return private_sLibelle;
                else
                    return "";
            }
            set
            {
                // Null is turned into "" before storing. For example, assigning null leaves
                // private_sLibelle equal to "", never null.
                if (value == null)
                    value = "";
                private_sLibelle = value;
            }
        }

        /// <summary>
        /// This member is tagged with the same column name as iCouleurFond in the shared-level
        /// entity. It is still read from the record and written back, so its value survives a round
        /// trip unchanged.
        /// </summary>
        [KbmField("PE_I_COULEUR_FOND", FieldType.Integer, 0, 0)]
        public int iNeplusutiliser1 { get; set; }

        /// <summary>
        /// Same column name as iCouleurStylo in the shared-level entity, and copied both ways like
        /// iNeplusutiliser1.
        /// </summary>
        [KbmField("PE_I_COULEUR_STYLO", FieldType.Integer, 0, 0)]
        public int iNeplusutiliser2 { get; set; }

        [KbmField("PE_B_INVISIBLE", FieldType.Boolean, 0, 0)]
        public bool bInvisible { get; set; }

        /// <summary>
        /// PE_I_MOIS_BASCULE, which the shared-level entity maps between these two doubles, is not
        /// mapped in this class. That column is neither read nor written through it.
        /// </summary>
        [KbmField("PE_R_JRS_ACQUIS_MOIS", FieldType.Double, 0, 0)]
        public double rJrsAcquisMois { get; set; }

        [KbmField("PE_R_TAUX_PROVISION", FieldType.Double, 0, 0)]
        public double rTauxProvision { get; set; }

        [KbmField("PE_I_DECOMPTE_JRS", FieldType.Integer, 0, 0)]
        public int iDecompteJrs { get; set; }

        [KbmField("PE_I_MOIS_CLOTURE", FieldType.Integer, 0, 0)]
        public int iMoisCloture { get; set; }

        [KbmField("PE_B_RAZ_RELIQUAT", FieldType.Boolean, 0, 0)]
        public bool bRazReliquat { get; set; }

        /// <summary>
        /// Same null-to-empty handling as sLibelle, with the attribute again on the private field.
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

        /// <summary>
        /// The attribute ties this flag to the PE_B_JRS_FERIE column. Like the two integers above
        /// with the same kind of name, it is copied in and back out unchanged.
        /// </summary>
        [KbmField("PE_B_JRS_FERIE", FieldType.Boolean, 0, 0)]
        public bool bNeplusutiliser3 { get; set; }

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
        /// iEtabPaiements and idEtab are separate members tagged with different columns,
        /// PE_I_ETAB_PAIEMENTS and ETAB_ID, and each is copied independently of the other.
        /// </summary>
        [KbmField("PE_I_ETAB_PAIEMENTS", FieldType.Integer, 0, 0)]
        public int iEtabPaiements { get; set; }

        /// <summary>
        /// idBqe and idOrg are plain ints with no null state. An absent link shows up as whatever
        /// integer the record carries, zero on a new instance.
        /// </summary>
        [KbmField("BQE_ID", FieldType.Integer, 0, 0)]
        public int idBqe { get; set; }

        [KbmField("ORG_ID", FieldType.Integer, 0, 0)]
        public int idOrg { get; set; }

        /// <summary>
        /// The four text members from here down to sIdentifiantCaisse all use the same
        /// null-to-empty handling as sLibelle, so reading any of them through its property never
        /// yields null.
        /// </summary>
        [KbmField("PE_NOM_PRENOM_CAISSE", FieldType.String, 80, 0)]
        private string private_sNomPrenomCaisse;
        public string sNomPrenomCaisse
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sNomPrenomCaisse))
                    return private_sNomPrenomCaisse;
                else
                    return "";
            }
            set
            {
                if (value == null)
                    value = "";
                private_sNomPrenomCaisse = value;
            }
        }

        [KbmField("PE_TELEPHONE_CAISSE", FieldType.String, 20, 0)]
        private string private_sTelephoneCaisse;
        public string sTelephoneCaisse
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sTelephoneCaisse))
                    return private_sTelephoneCaisse;
                else
                    return "";
            }
            set
            {
                if (value == null)
                    value = "";
                private_sTelephoneCaisse = value;
            }
        }

        [KbmField("PE_MAIL_CAISSE", FieldType.String, 100, 0)]
        private string private_sMailCaisse;
        public string sMailCaisse
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sMailCaisse))
                    return private_sMailCaisse;
                else
                    return "";
            }
            set
            {
                if (value == null)
                    value = "";
                private_sMailCaisse = value;
            }
        }

        [KbmField("PE_IDENTIFIANT_CAISSE", FieldType.String, 50, 0)]
        private string private_sIdentifiantCaisse;
        public string sIdentifiantCaisse
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sIdentifiantCaisse))
                    return private_sIdentifiantCaisse;
                else
                    return "";
            }
            set
            {
                if (value == null)
                    value = "";
                private_sIdentifiantCaisse = value;
            }
        }

        /// <summary>
        /// Copied both ways as a raw integer; this class attaches no meaning to its values and does
        /// not check them.
        /// </summary>
        [KbmField("PE_I_TYPE_BRIDATO", FieldType.Integer, 0, 0)]
        public int iTypeBridato { get; set; }

        /// <summary>
        /// ET_CODE and EF_CODE have no PE_ prefix but behave like the other text members: null
        /// becomes "".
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

        [KbmField("PE_I_DEB_PER_FORFAIT", FieldType.Integer, 0, 0)]
        public int iDebPerForfait { get; set; }

        /// <summary>
        /// The three rates are the only nullable members. Null in the record stays null on the
        /// entity and back again, so code that uses them must check HasValue. Every other numeric
        /// member simply defaults to zero.
        /// </summary>
        [KbmField("PE_R_TAUX1", FieldType.Double, 0, 0)]
        public Nullable<double> rTaux1 { get; set; }

        [KbmField("PE_R_TAUX2", FieldType.Double, 0, 0)]
        public Nullable<double> rTaux2 { get; set; }

        [KbmField("PE_R_TAUX3", FieldType.Double, 0, 0)]
        public Nullable<double> rTaux3 { get; set; }

        /// <summary>
        /// Integer codes such as iModeAcquisition and iArrondi are passed through exactly as
        /// stored; nothing in this class checks their range.
        /// </summary>
        [KbmField("PE_I_MODE_ACQUISITION", FieldType.Integer, 0, 0)]
        public int iModeAcquisition { get; set; }

        [KbmField("PE_B_IMPACTE_ABS", FieldType.Boolean, 0, 0)]
        public bool bImpacteAbs { get; set; }

        [KbmField("PE_B_IMPACTE_CP", FieldType.Boolean, 0, 0)]
        public bool bImpacteCp { get; set; }

        [KbmField("PE_I_ARRONDI", FieldType.Integer, 0, 0)]
        public int iArrondi { get; set; }

        [KbmField("PE_B_ACT_PAR_APLD", FieldType.Boolean, 0, 0)]
        public bool bActParApld { get; set; }

        /// <summary>
        /// rCpltEmployeur, like rProrataAbsence, is a non-nullable double, so an unset value reads
        /// as 0 rather than null.
        /// </summary>
        [KbmField("PE_R_CPLT_EMPLOYEUR", FieldType.Double, 0, 0)]
        public double rCpltEmployeur { get; set; }

        [KbmField("PE_B_HRES_SUPP_STRUCT", FieldType.Boolean, 0, 0)]
        public bool bHresSuppStruct { get; set; }

        [KbmField("PE_B_REINTEG_IND_OC", FieldType.Boolean, 0, 0)]
        public bool bReintegIndOc { get; set; }

        [KbmField("PE_B_MAINTIEN_NET_STRICT", FieldType.Boolean, 0, 0)]
        public bool bMaintienNetStrict { get; set; }

        /// <summary>
        /// Separate from iEtabPaiements above; the two are never derived from one another here.
        /// </summary>
        [KbmField("ETAB_ID", FieldType.Integer, 0, 0)]
        public int idEtab { get; set; }

        [KbmField("PE_R_PRORATA_ABSENCE", FieldType.Double, 0, 0)]
        public double rProrataAbsence { get; set; }

        /// <summary>
        /// The flags from here to the end are plain booleans copied in both directions. A new
        /// instance has them all false.
        /// </summary>
        [KbmField("PE_B_MAINT_RAPPEL_M_CLOTURE", FieldType.Boolean, 0, 0)]
        public bool bMaintRappelMCloture { get; set; }

        [KbmField("PE_B_REG_EQUIVALENCE", FieldType.Boolean, 0, 0)]
        public bool bRegEquivalence { get; set; }

        [KbmField("PE_B_IGNORE_JRS_CHOMES_HEBDO", FieldType.Boolean, 0, 0)]
        public bool bIgnoreJrsChomesHebdo { get; set; }

        //-----------------------------------------
        // Constructeur par défaut OBLIGATOIRE
        //-----------------------------------------
        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public BRIDATOParamEvenementDossier()
        {
        }
        //---------------------------------------------
        // Constructeur par copie 
        //---------------------------------------------
        /// <summary>
        /// Constructeur qui alimente l'entité depuis l'enregistrement des paramètres
        /// </summary>
        /// <param name="_BRIDATOEnrParam_evenement">Enregistrement paramètre des événements</param>
        public BRIDATOParamEvenementDossier(BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrParam_evenement _BRIDATOEnrParam_evenement)
        {
            // Every member is copied from the record, idId included. String members pass through
            // their setters, so a null text in the record, sMailCaisse for example, is stored here
            // as an empty string.
            this.idId = _BRIDATOEnrParam_evenement.idId;
            this.sLibelle = _BRIDATOEnrParam_evenement.sLibelle;
            // These members are copied even though nothing here uses them, so that a later
            // CopierValeursVersEnr writes the same values back rather than zero.
            this.iNeplusutiliser1 = _BRIDATOEnrParam_evenement.iNeplusutiliser1;
            this.iNeplusutiliser2 = _BRIDATOEnrParam_evenement.iNeplusutiliser2;
            this.bInvisible = _BRIDATOEnrParam_evenement.bInvisible;
            this.rJrsAcquisMois = _BRIDATOEnrParam_evenement.rJrsAcquisMois;
            this.rTauxProvision = _BRIDATOEnrParam_evenement.rTauxProvision;
            this.iDecompteJrs = _BRIDATOEnrParam_evenement.iDecompteJrs;
            this.iMoisCloture = _BRIDATOEnrParam_evenement.iMoisCloture;
            this.bRazReliquat = _BRIDATOEnrParam_evenement.bRazReliquat;
            this.sUnite = _BRIDATOEnrParam_evenement.sUnite;
            this.bNeplusutiliser3 = _BRIDATOEnrParam_evenement.bNeplusutiliser3;
            this.bSubrogation = _BRIDATOEnrParam_evenement.bSubrogation;
            this.bMaintien = _BRIDATOEnrParam_evenement.bMaintien;
            this.sDecompteAnc = _BRIDATOEnrParam_evenement.sDecompteAnc;
            this.sModeCalculDecompteAbs = _BRIDATOEnrParam_evenement.sModeCalculDecompteAbs;
            this.iEtabPaiements = _BRIDATOEnrParam_evenement.iEtabPaiements;
            this.idBqe = _BRIDATOEnrParam_evenement.idBqe;
            this.idOrg = _BRIDATOEnrParam_evenement.idOrg;
            this.sNomPrenomCaisse = _BRIDATOEnrParam_evenement.sNomPrenomCaisse;
            this.sTelephoneCaisse = _BRIDATOEnrParam_evenement.sTelephoneCaisse;
            this.sMailCaisse = _BRIDATOEnrParam_evenement.sMailCaisse;
            this.sIdentifiantCaisse = _BRIDATOEnrParam_evenement.sIdentifiantCaisse;
            this.iTypeBridato = _BRIDATOEnrParam_evenement.iTypeBridato;
            this.sEtCode = _BRIDATOEnrParam_evenement.sEtCode;
            this.sEfCode = _BRIDATOEnrParam_evenement.sEfCode;
            this.bRenonceFract = _BRIDATOEnrParam_evenement.bRenonceFract;
            this.iDebPerForfait = _BRIDATOEnrParam_evenement.iDebPerForfait;
            // The three rates keep null as null, so an unset rate does not turn into 0 on the
            // entity.
            this.rTaux1 = _BRIDATOEnrParam_evenement.rTaux1;
            this.rTaux2 = _BRIDATOEnrParam_evenement.rTaux2;
            this.rTaux3 = _BRIDATOEnrParam_evenement.rTaux3;
            this.iModeAcquisition = _BRIDATOEnrParam_evenement.iModeAcquisition;
            this.bImpacteAbs = _BRIDATOEnrParam_evenement.bImpacteAbs;
            this.bImpacteCp = _BRIDATOEnrParam_evenement.bImpacteCp;
            this.iArrondi = _BRIDATOEnrParam_evenement.iArrondi;
            this.bActParApld = _BRIDATOEnrParam_evenement.bActParApld;
            this.rCpltEmployeur = _BRIDATOEnrParam_evenement.rCpltEmployeur;
            this.bHresSuppStruct = _BRIDATOEnrParam_evenement.bHresSuppStruct;
            this.bReintegIndOc = _BRIDATOEnrParam_evenement.bReintegIndOc;
            this.bMaintienNetStrict = _BRIDATOEnrParam_evenement.bMaintienNetStrict;
            this.idEtab = _BRIDATOEnrParam_evenement.idEtab;
            this.rProrataAbsence = _BRIDATOEnrParam_evenement.rProrataAbsence;
            this.bMaintRappelMCloture = _BRIDATOEnrParam_evenement.bMaintRappelMCloture;
            this.bRegEquivalence = _BRIDATOEnrParam_evenement.bRegEquivalence;
            this.bIgnoreJrsChomesHebdo = _BRIDATOEnrParam_evenement.bIgnoreJrsChomesHebdo;
        }
        //-------------------------------------------
        /// <summary>
        /// Permet de copier les valeurs de l'entité vers l'enregistrement des paramètres
        /// </summary>
        /// <param name="enr">Enregistrement des paramètres</param>
        internal void CopierValeursVersEnr(ref BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrParam_evenement enr)
        {
            // idId is not written, so the record keeps its own identifier. Strings are read
            // through the getters, so the record gets "" instead of null for unset text. Because
            // enr is passed by ref, the assignments reach the caller's variable itself, even if
            // the record type is a value type.
            enr.sLibelle = this.sLibelle;
            // Written back with whatever the constructor read in, so a round trip leaves these
            // columns unchanged.
            enr.iNeplusutiliser1 = this.iNeplusutiliser1;
            enr.iNeplusutiliser2 = this.iNeplusutiliser2;
            enr.bInvisible = this.bInvisible;
            enr.rJrsAcquisMois = this.rJrsAcquisMois;
            enr.rTauxProvision = this.rTauxProvision;
            enr.iDecompteJrs = this.iDecompteJrs;
            enr.iMoisCloture = this.iMoisCloture;
            enr.bRazReliquat = this.bRazReliquat;
            enr.sUnite = this.sUnite;
            enr.bNeplusutiliser3 = this.bNeplusutiliser3;
            enr.bSubrogation = this.bSubrogation;
            enr.bMaintien = this.bMaintien;
            enr.sDecompteAnc = this.sDecompteAnc;
            enr.sModeCalculDecompteAbs = this.sModeCalculDecompteAbs;
            enr.iEtabPaiements = this.iEtabPaiements;
            enr.idBqe = this.idBqe;
            enr.idOrg = this.idOrg;
            enr.sNomPrenomCaisse = this.sNomPrenomCaisse;
            enr.sTelephoneCaisse = this.sTelephoneCaisse;
            enr.sMailCaisse = this.sMailCaisse;
            enr.sIdentifiantCaisse = this.sIdentifiantCaisse;
            enr.iTypeBridato = this.iTypeBridato;
            enr.sEtCode = this.sEtCode;
            enr.sEfCode = this.sEfCode;
            enr.bRenonceFract = this.bRenonceFract;
            enr.iDebPerForfait = this.iDebPerForfait;
            // A null rate on the entity is written as null, not as zero.
            enr.rTaux1 = this.rTaux1;
            enr.rTaux2 = this.rTaux2;
            enr.rTaux3 = this.rTaux3;
            enr.iModeAcquisition = this.iModeAcquisition;
            enr.bImpacteAbs = this.bImpacteAbs;
            enr.bImpacteCp = this.bImpacteCp;
            enr.iArrondi = this.iArrondi;
            enr.bActParApld = this.bActParApld;
            enr.rCpltEmployeur = this.rCpltEmployeur;
            enr.bHresSuppStruct = this.bHresSuppStruct;
            enr.bReintegIndOc = this.bReintegIndOc;
            enr.bMaintienNetStrict = this.bMaintienNetStrict;
            enr.idEtab = this.idEtab;
            enr.rProrataAbsence = this.rProrataAbsence;
            enr.bMaintRappelMCloture = this.bMaintRappelMCloture;
            enr.bRegEquivalence = this.bRegEquivalence;
            // This is the final assignment. After the call, the record matches the entity in all
            // 44 members copied here, which is every member except idId.
            enr.bIgnoreJrsChomesHebdo = this.bIgnoreJrsChomesHebdo;
        }

    }
}
