/*
 * Converts stored payroll records to and from editable objects for organisation rates, event
 * types, event parameters and event document links. Each class copies a record's fields in a
 * constructor and writes them back into a record passed to SetEnr, so the usual path is: build
 * from a record, change properties, then call SetEnr on the record to persist. Dates are kept as
 * strings in records and as nullable DateTime here, and colours as integers in records and hex
 * strings here, both converted through shared helpers. A comparer lets event-type collections
 * treat two objects with the same code, label and family code as one.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Gestion.Commun;
using BRIDATOEnrParam_evenement = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrParam_evenement;

namespace BRIDATO.PaieExpert.Metier
{
    /// <summary>
    /// Editable form of a Gestion.Commun organisation-rate record. Its dates use the _8Npoints
    /// string format, unlike the Dossier counterpart below, and its Niveau depends on IdReg.
    /// </summary>
    public class BRIDATOTauxOrganismeCommun
    {
        [DataMember()]
        public int IdId { get; set; }
        [DataMember()]
        public int IdTto { get; set; }
        [DataMember()]
        public int IdReg { get; set; }
        [DataMember()]
        public DateTime? DateDeb { get; set; }
        [DataMember()]
        public string Libelle { get; set; }
        [DataMember()]
        public double? TauxGlobal { get; set; }
        [DataMember()]
        public double? TauxPat { get; set; }
        [DataMember()]
        public double? RepartitionPat { get; set; }
        [DataMember()]
        public string FamilleOrg { get; set; }
        /// <summary>
        /// Public field, not a property. Only the constructor's optional argument fills it, and
        /// SetEnr never writes it back, so changes to the rule object are not saved by SetEnr.
        /// </summary>
        [DataMember()]
        public Gestion.Commun.BRIDATOEnrRegle Regle;
        [DataMember()]
        public string Niveau
        {
            get
            {
                // Only an IdReg of exactly 0 yields "Légal"; any other value, negative ones
                // included, yields "Conventionnel". For example, IdReg 0 gives "Légal" and IdReg 7
                // gives "Conventionnel".
                if (IdReg == 0)
                {

                    return "Légal";
                }
                return "Conventionnel";
            }

            // The setter ignores its value, so assigning Niveau has no effect and the property
            // always follows IdReg.
            set { }
        }
        public BRIDATOTauxOrganismeCommun()
        {
        }
        /// <summary>
        /// Copies every stored field. The rule is optional and stays null when omitted; a null enr
        /// throws NullReferenceException on the first access.
        /// </summary>
        public BRIDATOTauxOrganismeCommun(Gestion.Commun.BRIDATOEnrTaux_organisme enr, Gestion.Commun.BRIDATOEnrRegle regle = null)
        {
            IdId = enr.idId;
            IdTto = enr.idTto;
            IdReg = enr.idReg;
            // A null or empty date string gives a null DateDeb; otherwise the string is parsed
            // with the _8Npoints format, the same one SetEnr uses to write it back.
            DateDeb = !String.IsNullOrEmpty(enr.dDateDeb) ? (DateTime?)BRIDATO.Util.BRIDATODate.DateChaineVersDateTime(enr.dDateDeb, BRIDATO.Util.BRIDATODate.Format._8Npoints) : null;
            Libelle = enr.sLibelle;
            TauxGlobal = enr.rTauxGlobal;
            TauxPat = enr.rTauxPat;
            RepartitionPat = enr.rRepartitionPat;
            FamilleOrg = enr.sFamilleOrg;
            Regle = regle;
        }

        /// <summary>
        /// Writes into the record the caller supplies, overwriting all nine stored fields; the
        /// record must already exist, and Regle and Niveau are not stored.
        /// </summary>
        public void SetEnr(Gestion.Commun.BRIDATOEnrTaux_organisme enr)
        {
            enr.idId = IdId;
            enr.idTto = IdTto;
            enr.idReg = IdReg;
            // A null DateDeb is written as an empty string, which the constructor reads back as
            // null, so a missing date survives a load and save round trip.
            enr.dDateDeb = !DateDeb.HasValue ? string.Empty : BRIDATO.Util.BRIDATODate.DateTimeVersDateChaine((DateTime)DateDeb, BRIDATO.Util.BRIDATODate.Format._8Npoints);
            enr.sLibelle = Libelle;
            enr.rTauxGlobal = TauxGlobal;
            enr.rTauxPat = TauxPat;
            enr.rRepartitionPat = RepartitionPat;
            enr.sFamilleOrg = FamilleOrg;
        }
    }

    /// <summary>
    /// Same shape as the common rate class but bound to Gestion.Dossier records and rules, with
    /// dates in the _8 format and a constant Niveau.
    /// </summary>
    public class BRIDATOTauxOrganisme
    {
        [DataMember()]
        public int IdId { get; set; }
        [DataMember()]
        public int IdTto { get; set; }
        [DataMember()]
        public int IdReg { get; set; }
        [DataMember()]
        public DateTime? DateDeb { get; set; }
        [DataMember()]
        public string Libelle { get; set; }
        [DataMember()]
        public double? TauxGlobal { get; set; }
        [DataMember()]
        public double? TauxPat { get; set; }
        [DataMember()]
        public double? RepartitionPat { get; set; }
        [DataMember()]
        public string FamilleOrg { get; set; }
        [DataMember()]
        public Gestion.Dossier.BRIDATOEnrRegle Regle;
        [DataMember()]
        public string Niveau
        {
            get
            {
                // Always the same text, whatever IdReg holds, so every rate of this kind shows as
                // custom.
                return "Personnalisés ";
            }

            // The assignment is discarded; Niveau cannot be changed.
            set { }
        }

        public BRIDATOTauxOrganisme()
        {
        }

        public BRIDATOTauxOrganisme(Gestion.Dossier.BRIDATOEnrTaux_organisme enr, Gestion.Dossier.BRIDATOEnrRegle regle = null)
        {
            IdId = enr.idId;
            IdTto = enr.idTto;
            IdReg = enr.idReg;
            // Parsed with format _8, not _8Npoints, so a date string from a common record and one
            // from a dossier record are not read the same way.
            DateDeb = !String.IsNullOrEmpty(enr.dDateDeb) ? (DateTime?)BRIDATO.Util.BRIDATODate.DateChaineVersDateTime(enr.dDateDeb, BRIDATO.Util.BRIDATODate.Format._8) : null;
            Libelle = enr.sLibelle;
            TauxGlobal = enr.rTauxGlobal;
            TauxPat = enr.rTauxPat;
            RepartitionPat = enr.rRepartitionPat;
            FamilleOrg = enr.sFamilleOrg;
            Regle = regle;
        }

        public void SetEnr(Gestion.Dossier.BRIDATOEnrTaux_organisme enr)
        {
            enr.idId = IdId;
            enr.idTto = IdTto;
            enr.idReg = IdReg;
            // Mirrors the constructor: a null date becomes an empty string, otherwise it is
            // formatted with _8.
            enr.dDateDeb = !DateDeb.HasValue ? string.Empty : BRIDATO.Util.BRIDATODate.DateTimeVersDateChaine((DateTime)DateDeb, BRIDATO.Util.BRIDATODate.Format._8);
            enr.sLibelle = Libelle;
            enr.rTauxGlobal = TauxGlobal;
            enr.rTauxPat = TauxPat;
            enr.rRepartitionPat = RepartitionPat;
            enr.sFamilleOrg = FamilleOrg;
        }
    }

    /// <summary>
    /// Editable event type. IdId and IdEf are numeric copies of the string codes and exist only on
    /// this object; the record keeps the strings.
    /// </summary>
    public class BRIDATOEvtType
    {
        public int IdId { get; set; }
        public string SLibelle { get; set; }
        public int IdEf { get; set; }
        public string SCode { get; set; }
        public string SEfCode { get; set; }
        public string CouleurFond { get; set; }
        public string CouleurStylo { get; set; }
        public bool Favori { get; set; }

        public BRIDATOEvtType()
        {
        }

        /// <summary>
        /// IdId and IdEf come from Int32.Parse on sCode and sEfCode, so a null code throws
        /// ArgumentNullException and a non-numeric or out-of-range code throws. For example, sCode
        /// "12" and sEfCode "3" give IdId 12 and IdEf 3, while SCode and SEfCode keep the strings
        /// as given. Integer colours become hex strings.
        /// </summary>
        public BRIDATOEvtType(Gestion.Dossier.BRIDATOEnrEvt_type enr)
        {
            IdId = Int32.Parse(enr.sCode);
            SLibelle = enr.sLibelle;
            IdEf = Int32.Parse(enr.sEfCode);
            SCode = enr.sCode;
            SEfCode = enr.sEfCode;
            CouleurFond = Gestion.Couleur.ConvertirCouleurHexa(enr.iCouleurFond);
            CouleurStylo = Gestion.Couleur.ConvertirCouleurHexa(enr.iCouleurStylo);
            Favori = enr.bFavori;
        }

        /// <summary>
        /// Common records give only the label and codes; CouleurFond and CouleurStylo stay null and
        /// Favori stays false. The codes are parsed with the same rules as in the dossier
        /// constructor.
        /// </summary>
        public BRIDATOEvtType(Gestion.Commun.BRIDATOEnrEvt_type enr)
        {
            IdId = Int32.Parse(enr.sCode);
            SLibelle = enr.sLibelle;
            IdEf = Int32.Parse(enr.sEfCode);
            SCode = enr.sCode;
            SEfCode = enr.sEfCode;
        }

        /// <summary>
        /// Takes the record by ref and sets its fields. IdId and IdEf are not written, so changing
        /// them alone does not change the stored codes; SCode and SEfCode decide what is saved. Hex
        /// colours are turned back into integers.
        /// </summary>
        public void SetEnr(ref Gestion.Dossier.BRIDATOEnrEvt_type enr)
        {
            enr.sLibelle = SLibelle;
            enr.sCode = SCode;
            enr.sEfCode = SEfCode;
            enr.iCouleurFond = Gestion.Couleur.ConvertirCouleurEntier(CouleurFond);
            enr.iCouleurStylo = Gestion.Couleur.ConvertirCouleurEntier(CouleurStylo);
            enr.bFavori = Favori;
        }
    }

    /// <summary>
    /// Equality for event types, for use with hash-based collections and LINQ operations such as
    /// Distinct that accept an IEqualityComparer.
    /// </summary>
    class BRIDATOEvtTypeComparer
        : IEqualityComparer<BRIDATOEvtType>
    {
        public bool Equals(BRIDATOEvtType x, BRIDATOEvtType y)
        {
            // Two references to the same object, or two nulls, are equal; exactly one null is not.
            if (ReferenceEquals(x, y)) return true;
            if (x == null || y == null)
                return false;
            // Compares only SCode, SLibelle and SEfCode, with ordinal, case-sensitive string
            // equality. Ids, colours and Favori are ignored, so two types that differ only in
            // colour count as duplicates.
            return x.SCode == y.SCode && x.SLibelle == y.SLibelle && x.SEfCode == y.SEfCode;
        }

        /// <summary>
        /// Combines the same three fields that Equals compares, so equal objects always get equal
        /// hash codes. A null field counts as 0, and a null object hashes to 0.
        /// </summary>
        public int GetHashCode(BRIDATOEvtType evtType)
        {
            if (evtType == null) return 0;
            int hCode = evtType.SCode == null ? 0 : evtType.SCode.GetHashCode();
            int hLibelle = evtType.SLibelle == null ? 0 : evtType.SLibelle.GetHashCode();
            int hEfcode = evtType.SEfCode == null ? 0 : evtType.SEfCode.GetHashCode();
            return hCode ^ hLibelle ^ hEfcode;
        }
    }

    /// <summary>
    /// Editable event parameter. Properties with a KbmField attribute carry a column name, a field
    /// type and two numbers. Those without one, such as the label, colours, bInvisible, bLie and
    /// bParamBridato, carry none.
    /// </summary>
    public class BRIDATOParam_evenement
    {
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("PE_ID", Bridato.UtilsDivers.Kbm.FieldType.Int, 0, 0)]
        public int idId { get; set; }
        public string sLibelle { get; set; }
        public int iCouleurFond { get; set; }
        public int iCouleurStylo { get; set; }
        public bool bInvisible { get; set; }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("PE_R_JRS_ACQUIS_MOIS", Bridato.UtilsDivers.Kbm.FieldType.Double, 0, 0)]
        public double rJrsAcquisMois { get; set; }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("PE_R_TAUX_PROVISION", Bridato.UtilsDivers.Kbm.FieldType.Double, 0, 0)]
        public double rTauxProvision { get; set; }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("PE_I_DECOMPTE_JRS", Bridato.UtilsDivers.Kbm.FieldType.Int, 0, 0)]
        public int iDecompteJrs { get; set; }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("PE_I_MOIS_CLOTURE", Bridato.UtilsDivers.Kbm.FieldType.Int, 0, 0)]
        public int iMoisCloture { get; set; }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("PE_B_RAZ_RELIQUAT", Bridato.UtilsDivers.Kbm.FieldType.Bool, 0, 0)]
        public bool bRazReliquat { get; set; }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("PE_B_RENONCE_FRACT", Bridato.UtilsDivers.Kbm.FieldType.Bool, 0, 0)]
        public bool bRenonceFract { get; set; }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("PE_UNITE", Bridato.UtilsDivers.Kbm.FieldType.String, 2, 0)]
        public string sUnite { get; set; }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("PE_B_JRS_FERIE", Bridato.UtilsDivers.Kbm.FieldType.Bool, 0, 0)]
        public bool bSubrogation { get; set; }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("PE_B_MAINTIEN", Bridato.UtilsDivers.Kbm.FieldType.Bool, 0, 0)]
        public bool bMaintien { get; set; }
        public string sDecompteAnc { get; set; }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("PE_MODE_CALCUL_DECOMPTE_ABS", Bridato.UtilsDivers.Kbm.FieldType.String, 2, 0)]
        public string sModeCalculDecompteAbs { get; set; }
        public bool bParamBridato { get; set; }
        /// <summary>
        /// Has no storage of its own: reading converts iCouleurStylo to hex and writing converts
        /// the hex string back into iCouleurStylo.
        /// </summary>
        public string CouleurStylo
        {
            get
            {
                return BRIDATO.PaieExpert.Gestion.Couleur.ConvertirCouleurHexa(iCouleurStylo);
            }
            set
            {
                iCouleurStylo = BRIDATO.PaieExpert.Gestion.Couleur.ConvertirCouleurEntier(value);
            }
        }
        /// <summary>
        /// Same pattern as CouleurStylo, backed by iCouleurFond.
        /// </summary>
        public string CouleurFond
        {
            get
            {
                return BRIDATO.PaieExpert.Gestion.Couleur.ConvertirCouleurHexa(iCouleurFond);
            }
            set
            {
                iCouleurFond = BRIDATO.PaieExpert.Gestion.Couleur.ConvertirCouleurEntier(value);
            }
        }
        /// <summary>
        /// Filled from, and written back to, the record field idEtab.
        /// </summary>
        public int etabId { get; set; }
        /// <summary>
        /// Neither bLie nor bParamBridato is read from or written to a record, and the copy
        /// constructor does not copy them, so they hold only what code sets on this object.
        /// </summary>
        public bool bLie { get; set; }

        public int iEtabPaiements { get; set; }
        public int idBqe { get; set; }
        public int idOrg { get; set; }
        public string sNomPrenomCaisse { get; set; }
        public string sTelephoneCaisse { get; set; }
        public string sMailCaisse { get; set; }

        [Bridato.UtilsDivers.Kbm.Auto.KbmField("ET_CODE", Bridato.UtilsDivers.Kbm.FieldType.String, 10, 0)]
        public string SEtCode { get; set; }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("EF_CODE", Bridato.UtilsDivers.Kbm.FieldType.String, 10, 0)]
        public string SEfCode { get; set; }

        [Bridato.UtilsDivers.Kbm.Auto.KbmField("PE_I_DEB_PER_FORFAIT", Bridato.UtilsDivers.Kbm.FieldType.Int, 0, 0)]
        public int DebPerForfait { get; set; }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("PE_R_TAUX1", Bridato.UtilsDivers.Kbm.FieldType.Double, 0, 0)]
        public double? Taux1 { get; set; }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("PE_R_TAUX2", Bridato.UtilsDivers.Kbm.FieldType.Double, 0, 0)]
        public double? Taux2 { get; set; }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("PE_R_TAUX3", Bridato.UtilsDivers.Kbm.FieldType.Double, 0, 0)]
        public double? Taux3 { get; set; }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("PE_I_MODE_ACQUISITION", Bridato.UtilsDivers.Kbm.FieldType.Int, 0, 0)]
        public int ModeAcquisition { get; set; }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("PE_B_IMPACTE_ABS", Bridato.UtilsDivers.Kbm.FieldType.Bool, 0, 0)]
        public bool ImpacteAbs { get; set; }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("PE_B_IMPACTE_CP", Bridato.UtilsDivers.Kbm.FieldType.Bool, 0, 0)]
        public bool bImpacteCp { get; set; }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("PE_I_ARRONDI", Bridato.UtilsDivers.Kbm.FieldType.Int, 0, 0)]
        public int iArrondi { get; set; }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("PE_B_ACT_PAR_APLD", Bridato.UtilsDivers.Kbm.FieldType.Bool, 0, 0)]
        public bool bActParApld { get; set; }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("PE_R_CPLT_EMPLOYEUR", Bridato.UtilsDivers.Kbm.FieldType.Double, 0, 0)]
        public double rCpltEmployeur { get; set; }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("PE_B_HRES_SUPP_STRUCT", Bridato.UtilsDivers.Kbm.FieldType.Bool, 0, 0)]
        public bool bHresSuppStruct { get; set; }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("PE_B_REINTEG_IND_OC", Bridato.UtilsDivers.Kbm.FieldType.Bool, 0, 0)]
        public bool bReintegIndOc { get; set; }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("PE_B_MAINTIEN_NET_STRICT", Bridato.UtilsDivers.Kbm.FieldType.Bool, 0, 0)]
        public bool bMaintienNetStrict { get; set; }

        public bool bFavori { get; set; }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("PE_R_PRORATA_ABSENCE", Bridato.UtilsDivers.Kbm.FieldType.Double, 0, 0)]
        public double rProrataAbsence { get; set; }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("PE_B_MAINT_RAPPEL_M_CLOTURE", Bridato.UtilsDivers.Kbm.FieldType.Bool, 0, 0)]
        public bool bMaintRappelMCloture { get; set; }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("PE_B_REG_EQUIVALENCE", Bridato.UtilsDivers.Kbm.FieldType.Bool, 0, 0)]
        public bool bRegEquivalence { get; set; }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("PE_B_IGNORE_JRS_CHOMES_HEBDO", Bridato.UtilsDivers.Kbm.FieldType.Bool, 0, 0)]
        public bool bIgnoreJrsChomesHebdo { get; set; }

        public BRIDATOParam_evenement()
        {
        }

        /// <summary>
        /// Copies from the database record. The colours, bFavori, bLie and bParamBridato keep
        /// their defaults here, so the caller must set them if they are needed.
        /// </summary>
        public BRIDATOParam_evenement(BRIDATOEnrParam_evenement enr)
        {
            // Straight field-by-field copy; the order of assignments has no effect because no
            // setter here depends on another property.
            this.idId = enr.idId;
            this.sLibelle = enr.sLibelle;
            this.bInvisible = enr.bInvisible;
            this.rJrsAcquisMois = enr.rJrsAcquisMois;
            this.rTauxProvision = enr.rTauxProvision;
            this.iDecompteJrs = enr.iDecompteJrs;
            this.iMoisCloture = enr.iMoisCloture;
            this.bRazReliquat = enr.bRazReliquat;
            this.sUnite = enr.sUnite;
            this.bSubrogation = enr.bSubrogation;
            this.bMaintien = enr.bMaintien;
            this.sDecompteAnc = enr.sDecompteAnc;
            this.sModeCalculDecompteAbs = enr.sModeCalculDecompteAbs;
            this.iEtabPaiements = enr.iEtabPaiements;
            this.idBqe = enr.idBqe;
            this.idOrg = enr.idOrg;
            this.sNomPrenomCaisse = enr.sNomPrenomCaisse;
            this.sTelephoneCaisse = enr.sTelephoneCaisse;
            this.sMailCaisse = enr.sMailCaisse;
            // The record's lower-case sEtCode and sEfCode become SEtCode and SEfCode here; SetEnr
            // maps them back the same way.
            SEtCode = enr.sEtCode;
            SEfCode = enr.sEfCode;
            this.bRenonceFract = enr.bRenonceFract;
            DebPerForfait = enr.iDebPerForfait;
            Taux1 = enr.rTaux1;
            Taux2 = enr.rTaux2;
            Taux3 = enr.rTaux3;
            ModeAcquisition = enr.iModeAcquisition;
            ImpacteAbs = enr.bImpacteAbs;
            bImpacteCp = enr.bImpacteCp;
            iArrondi = enr.iArrondi;
            bActParApld = enr.bActParApld;
            rCpltEmployeur = enr.rCpltEmployeur;
            bHresSuppStruct = enr.bHresSuppStruct;
            bReintegIndOc = enr.bReintegIndOc;
            bMaintienNetStrict = enr.bMaintienNetStrict;
            etabId = enr.idEtab;
            rProrataAbsence = enr.rProrataAbsence;
            bMaintRappelMCloture = enr.bMaintRappelMCloture;
            bRegEquivalence = enr.bRegEquivalence;
            bIgnoreJrsChomesHebdo = enr.bIgnoreJrsChomesHebdo;
        }

        /// <summary>
        /// Copy constructor, including the colours and bFavori. bLie and bParamBridato are not
        /// copied.
        /// </summary>
        public BRIDATOParam_evenement(BRIDATOParam_evenement enr)
        {
            // A null source throws NullReferenceException on this first access.
            this.idId = enr.idId;
            this.sLibelle = enr.sLibelle;
            // The integer colours are copied first; the hex assignments below run through both
            // conversions and overwrite them.
            this.iCouleurFond = enr.iCouleurFond;
            this.iCouleurStylo = enr.iCouleurStylo;
            this.bInvisible = enr.bInvisible;
            this.rJrsAcquisMois = enr.rJrsAcquisMois;
            this.rTauxProvision = enr.rTauxProvision;
            this.iDecompteJrs = enr.iDecompteJrs;
            this.iMoisCloture = enr.iMoisCloture;
            this.bRazReliquat = enr.bRazReliquat;
            this.sUnite = enr.sUnite;
            this.bSubrogation = enr.bSubrogation;
            this.bMaintien = enr.bMaintien;
            this.sDecompteAnc = enr.sDecompteAnc;
            this.sModeCalculDecompteAbs = enr.sModeCalculDecompteAbs;
            // Setting CouleurStylo and CouleurFond from the source's hex values rewrites
            // iCouleurStylo and iCouleurFond, so the final integers are what
            // ConvertirCouleurEntier returns for the hex produced from the source integers.
            this.CouleurStylo = enr.CouleurStylo;
            this.CouleurFond = enr.CouleurFond;
            this.iEtabPaiements = enr.iEtabPaiements;
            this.idBqe = enr.idBqe;
            this.idOrg = enr.idOrg;
            this.sNomPrenomCaisse = enr.sNomPrenomCaisse;
            this.sTelephoneCaisse = enr.sTelephoneCaisse;
            this.sMailCaisse = enr.sMailCaisse;
            this.SEtCode = enr.SEtCode;
            this.SEfCode = enr.SEfCode;
            this.bRenonceFract = enr.bRenonceFract;
            DebPerForfait = enr.DebPerForfait;
            Taux1 = enr.Taux1;
            Taux2 = enr.Taux2;
            Taux3 = enr.Taux3;
            ModeAcquisition = enr.ModeAcquisition;
            ImpacteAbs = enr.ImpacteAbs;
            bImpacteCp = enr.bImpacteCp;
            iArrondi = enr.iArrondi;
            bActParApld = enr.bActParApld;
            rCpltEmployeur = enr.rCpltEmployeur;
            bHresSuppStruct = enr.bHresSuppStruct;
            bReintegIndOc = enr.bReintegIndOc;
            bMaintienNetStrict = enr.bMaintienNetStrict;
            this.etabId = enr.etabId;
            // bFavori is copied here but not by the record constructor or SetEnr, so it survives
            // copies of this object but not a save to a record.
            this.bFavori = enr.bFavori;
            this.rProrataAbsence = enr.rProrataAbsence;
            bMaintRappelMCloture = enr.bMaintRappelMCloture;
            this.bRegEquivalence = enr.bRegEquivalence;
            this.bIgnoreJrsChomesHebdo = enr.bIgnoreJrsChomesHebdo;
        }

        /// <summary>
        /// Writes the settings back. Colours, bFavori, bLie and bParamBridato are not written, and
        /// etabId is stored as idEtab.
        /// </summary>
        public void SetEnr(BRIDATOEnrParam_evenement enr)
        {
            // Overwrites the supplied record in place; any record field not listed keeps its
            // previous value.
            enr.idId = this.idId;
            enr.sLibelle = this.sLibelle;
            enr.bInvisible = this.bInvisible;
            enr.rJrsAcquisMois = this.rJrsAcquisMois;
            enr.rTauxProvision = this.rTauxProvision;
            enr.iDecompteJrs = this.iDecompteJrs;
            enr.iMoisCloture = this.iMoisCloture;
            enr.bRazReliquat = this.bRazReliquat;
            enr.sUnite = this.sUnite;
            enr.bSubrogation = this.bSubrogation;
            enr.bMaintien = this.bMaintien;
            enr.sDecompteAnc = this.sDecompteAnc;
            enr.sModeCalculDecompteAbs = this.sModeCalculDecompteAbs;
            enr.iEtabPaiements = iEtabPaiements;
            enr.idBqe = idBqe;
            enr.idOrg = idOrg;
            enr.sNomPrenomCaisse = sNomPrenomCaisse;
            enr.sTelephoneCaisse = sTelephoneCaisse;
            enr.sMailCaisse = sMailCaisse;
            enr.sEtCode = SEtCode;
            enr.sEfCode = SEfCode;
            enr.bRenonceFract = bRenonceFract;
            // DebPerForfait, ModeAcquisition and ImpacteAbs use different names on this object
            // from the record's iDebPerForfait, iModeAcquisition and bImpacteAbs; the constructor
            // maps them the opposite way.
            enr.iDebPerForfait = DebPerForfait;
            // The three rates are nullable on this object and are assigned straight across, so a
            // null rate is passed to the record as is.
            enr.rTaux1 = Taux1;
            enr.rTaux2 = Taux2;
            enr.rTaux3 = Taux3;
            enr.iModeAcquisition = ModeAcquisition;
            enr.bImpacteAbs = ImpacteAbs;
            enr.bImpacteCp = bImpacteCp;
            enr.iArrondi = iArrondi;
            enr.bActParApld = bActParApld;
            enr.rCpltEmployeur = rCpltEmployeur;
            enr.bHresSuppStruct = bHresSuppStruct;
            enr.bReintegIndOc = bReintegIndOc;
            enr.bMaintienNetStrict = bMaintienNetStrict;
            enr.idEtab = etabId;
            enr.rProrataAbsence = rProrataAbsence;
            enr.bMaintRappelMCloture = bMaintRappelMCloture;
            enr.bRegEquivalence = bRegEquivalence;
            enr.bIgnoreJrsChomesHebdo = bIgnoreJrsChomesHebdo;
        }
    }

    /// <summary>
    /// Link between an event parameter (IdPe) and a document (IdDaa). Only IdId, IdPe and IdDaa
    /// come from or go to the record. Nom and CheminAvecNom stay null after construction and are
    /// never saved, so the caller must fill them for display.
    /// </summary>
    public class BRIDATODocumentParamEvt
    {
        public int IdId { get; set; }
        public int IdPe { get; set; }
        public long IdDaa { get; set; }
        public string Nom { get; set; }
        public string CheminAvecNom { get; set; }

        public BRIDATODocumentParamEvt()
        {
        }
        /// <summary>
        /// A null record throws NullReferenceException; IdDaa receives the record's idDaa
        /// unchanged.
        /// </summary>
        public BRIDATODocumentParamEvt(BRIDATOEnrParam_evenement_document enr)
        {
            IdId = enr.idId;
            IdPe = enr.idPe;
            IdDaa = enr.idDaa;
        }
        /// <summary>
        /// Writes back only the three identifiers into the supplied record; the name and path are
        /// not stored.
        /// </summary>
        public void SetEnr(BRIDATOEnrParam_evenement_document enr)
        {
            enr.idId = IdId;
            enr.idPe = IdPe;
            enr.idDaa = IdDaa;
        }
    }
    /// <summary>
    /// Link between an event (idEvts) and a document (IdDaa), built like the parameter-document
    /// link. Nom and CheminAvecNom are likewise never read from or written to the record.
    /// </summary>
    public class BRIDATODocumentEvt
    {
        public int IdId { get; set; }
        public int idEvts { get; set; }
        public long IdDaa { get; set; }
        public string Nom { get; set; }
        public string CheminAvecNom { get; set; }

        public BRIDATODocumentEvt()
        {
        }
        /// <summary>
        /// Copies the three identifiers; the name and path are left for the caller to set.
        /// </summary>
        public BRIDATODocumentEvt(BRIDATOEnrEvenement_document enr)
        {
            IdId = enr.idId;
            idEvts = enr.idEvts;
            IdDaa = enr.idDaa;
        }
        /// <summary>
        /// Writes the identifiers into the supplied record, converting IdDaa from long with an
        /// explicit int cast before assigning it.
        /// </summary>
        public void SetEnr(BRIDATOEnrEvenement_document enr)
        {
            enr.idId = IdId;
            enr.idEvts = idEvts;
            enr.idDaa = (int)IdDaa;
        }
    }
}
