/*
 * Holds one bulletin line as a plain in-memory entity and converts it to and from the record type
 * `BRIDATOEnrLigne_bulletin`. Each mapped value carries a `KbmField` attribute that gives a column
 * name, a field type and a size. For string values the attribute sits on a private backing field,
 * and a public property wraps that field. The record constructor copies every mapped value in.
 * `CopierValeursVersEnr` copies them back out, except `idId`. Every string property reads and
 * writes null as an empty string, so callers never see null text from this entity.
 */
#region USING
using System;

#endregion

namespace BRIDATO.PaieExpert.Metier.Entites
{
    /// <summary>
    /// Sealed and with a public parameterless constructor, so an instance can be created empty and
    /// filled property by property, or built in one step from a record.
    /// </summary>
    public sealed class BRIDATOLigne_bulletin
    {
        // Champs privés des propriétés publiques non directes.
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("LB_ID", Bridato.UtilsDivers.Kbm.FieldType.Long                           , 0    ,0)]public int idId { get; set; }
        /// <summary>
        /// `idBul` and `idRub` are declared `int` although their attribute says `FieldType.Long`.
        /// They are copied unchanged in both directions.
        /// </summary>
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("BUL_ID", Bridato.UtilsDivers.Kbm.FieldType.Long                          , 0    ,0)]public int idBul { get; set; }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("RUB_ID", Bridato.UtilsDivers.Kbm.FieldType.Long                          , 0    ,0)]public int idRub { get; set; }
        /// <summary>
        /// The attribute is placed on the private field, not on `sLibelle`. The size 100 is only
        /// declared here, and the setter stores the value as passed.
        /// </summary>
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("LB_LIBELLE", Bridato.UtilsDivers.Kbm.FieldType.FixedChar                 ,100   ,0)]private System.String private_sLibelle;
        public System.String sLibelle
        {
            get
            {
                // The backing field is null until the setter first runs, for example after the
                // parameterless constructor. The `??` makes that state read as "" instead of null.
                return this.private_sLibelle ?? "";
            }
            set
            {
                // Null is turned into "" before it is stored. After any assignment the backing
                // field therefore holds a non-null string, even when the record being copied held
                // null.
                if (value == null) value = "";
                this.private_sLibelle = value;
            }
        }
        /// <summary>
        /// Ten amount slots, `rMt1` to `rMt10`, are kept as doubles. They default to 0 and are
        /// copied one to one, in the same order, by the constructor and by `CopierValeursVersEnr`.
        /// </summary>
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("LB_R_MT_1", Bridato.UtilsDivers.Kbm.FieldType.Double                     , 0    ,0)]public double rMt1 { get; set; }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("LB_R_MT_2", Bridato.UtilsDivers.Kbm.FieldType.Double                     , 0    ,0)]public double rMt2 { get; set; }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("LB_R_MT_3", Bridato.UtilsDivers.Kbm.FieldType.Double                     , 0    ,0)]public double rMt3 { get; set; }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("LB_R_MT_4", Bridato.UtilsDivers.Kbm.FieldType.Double                     , 0    ,0)]public double rMt4 { get; set; }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("LB_R_MT_5", Bridato.UtilsDivers.Kbm.FieldType.Double                     , 0    ,0)]public double rMt5 { get; set; }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("LB_R_MT_6", Bridato.UtilsDivers.Kbm.FieldType.Double                     , 0    ,0)]public double rMt6 { get; set; }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("LB_R_MT_7", Bridato.UtilsDivers.Kbm.FieldType.Double                     , 0    ,0)]public double rMt7 { get; set; }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("LB_R_MT_8", Bridato.UtilsDivers.Kbm.FieldType.Double                     , 0    ,0)]public double rMt8 { get; set; }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("LB_R_MT_9", Bridato.UtilsDivers.Kbm.FieldType.Double                     , 0    ,0)]public double rMt9 { get; set; }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("LB_R_MT_10", Bridato.UtilsDivers.Kbm.FieldType.Double                    , 0    ,0)]public double rMt10 { get; set; }
        /// <summary>
        /// The boolean flags default to false when the parameterless constructor is used.
        /// </summary>
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("LB_B_CRDS", Bridato.UtilsDivers.Kbm.FieldType.Bool                       , 0    ,0)]public bool bCrds { get; set; }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("LB_B_FORF_SOC", Bridato.UtilsDivers.Kbm.FieldType.Bool                   , 0    ,0)]public bool bForfSoc { get; set; }
        /// <summary>
        /// This is a `Memo` field rather than `FixedChar`, declared with size 16777216. It follows
        /// the same null-to-empty rule as the fixed-length strings.
        /// </summary>
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("LB_MEMO_EXPL", Bridato.UtilsDivers.Kbm.FieldType.Memo                    ,16777216,0)]private System.String private_sExpl;
        public System.String sExpl
        {
            get
            {
                return this.private_sExpl ?? "";
            }
            set
            {
                if (value == null) value = "";
                this.private_sExpl = value;
            }
        }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("LB_MEMO_LIB", Bridato.UtilsDivers.Kbm.FieldType.Memo                     ,16777216,0)]private System.String private_sLib;
        public System.String sLib
        {
            get
            {
                return this.private_sLib ?? "";
            }
            set
            {
                if (value == null) value = "";
                this.private_sLib = value;
            }
        }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("LB_I_CODE_CLARIFIE", Bridato.UtilsDivers.Kbm.FieldType.Long               , 0    ,0)]public int iCodeClarifie { get; set; }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("AFF_ID", Bridato.UtilsDivers.Kbm.FieldType.Long                          , 0    ,0)]public int idAff { get; set; }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("LB_ID_PAS", Bridato.UtilsDivers.Kbm.FieldType.FixedChar                 ,18    ,0)]private System.String private_sIdPas;
        public System.String sIdPas
        {
            get
            {
                return this.private_sIdPas ?? "";
            }
            set
            {
                if (value == null) value = "";
                this.private_sIdPas = value;
            }
        }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("LB_I_TYPE_RGCP", Bridato.UtilsDivers.Kbm.FieldType.Long                  , 0    ,0)]public int iTypeRgcp { get; set; }
        /// <summary>
        /// Unlike the string values, the `Nullable&lt;int&gt;` values keep null as null through
        /// both copies. So null and 0 stay distinct here, whereas a null string always becomes "".
        /// </summary>
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("LB_I_TABLE_LIEE", Bridato.UtilsDivers.Kbm.FieldType.Long                 , 0    ,0)]public System.Nullable<System.Int32> iTableLiee { get; set; }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("LB_I_ID_TABLE_LIEE", Bridato.UtilsDivers.Kbm.FieldType.Long             , 0    ,0)]public System.Nullable<System.Int32> iIdTableLiee { get; set; }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("LB_EXCEDENT", Bridato.UtilsDivers.Kbm.FieldType.FixedChar               ,1     ,0)]private System.String private_sExcedent;
        public System.String sExcedent
        {
            get
            {
                return this.private_sExcedent ?? "";
            }
            set
            {
                if (value == null) value = "";
                this.private_sExcedent = value;
            }
        }
        /// <summary>
        /// These date values are held as 8-character strings, not `DateTime`. Nothing in this class
        /// parses or checks them, and a missing value reads as "".
        /// </summary>
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("LB_DATE_VERS_ORIGINE", Bridato.UtilsDivers.Kbm.FieldType.FixedChar      ,8     ,0)]private System.String private_dDateVersOrigine;
        public System.String dDateVersOrigine
        {
            get
            {
                return this.private_dDateVersOrigine ?? "";
            }
            set
            {
                if (value == null) value = "";
                this.private_dDateVersOrigine = value;
            }
        }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("LB_DATE_RAT_DEB", Bridato.UtilsDivers.Kbm.FieldType.FixedChar           ,8     ,0)]private System.String private_dDateRatDeb;
        public System.String dDateRatDeb
        {
            get
            {
                return this.private_dDateRatDeb ?? "";
            }
            set
            {
                if (value == null) value = "";
                this.private_dDateRatDeb = value;
            }
        }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("LB_DATE_RAT_FIN", Bridato.UtilsDivers.Kbm.FieldType.FixedChar           ,8     ,0)]private System.String private_dDateRatFin;
        public System.String dDateRatFin
        {
            get
            {
                return this.private_dDateRatFin ?? "";
            }
            set
            {
                if (value == null) value = "";
                this.private_dDateRatFin = value;
            }
        }
        /// <summary>
        /// `idTo` is a nullable reference like `iTableLiee`, so an unset value travels as null
        /// rather than 0.
        /// </summary>
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("TO_ID", Bridato.UtilsDivers.Kbm.FieldType.Long                           , 0    ,0)]public System.Nullable<System.Int32> idTo { get; set; }
        [Bridato.UtilsDivers.Kbm.Auto.KbmField("LB_B_CALCUL_PERIODE_PREC", Bridato.UtilsDivers.Kbm.FieldType.Bool       , 0    ,0)]public bool bCalculPeriodePrec { get; set; }
        #region CONSTRUCTEUR(S)
        /// <summary> Constructeur public déclaré par défaut pour permettre la sérialisation.</summary>
        public BRIDATOLigne_bulletin()
        {
        }
        /// <summary>Constructeur avec paramètres où on utilise un enregistrement pour génèrer l'entité</summary>
        public BRIDATOLigne_bulletin(Gestion.Dossier.BRIDATOEnrLigne_bulletin _BRIDATOEnrLigne_bulletin)
        {
            // All mapped values are copied, including `idId`. String values pass through the
            // property setters, so a null string in the record arrives here as "".
            this.idId = _BRIDATOEnrLigne_bulletin.idId;
            this.idBul = _BRIDATOEnrLigne_bulletin.idBul;
            this.idRub = _BRIDATOEnrLigne_bulletin.idRub;
            this.sLibelle = _BRIDATOEnrLigne_bulletin.sLibelle;
            this.rMt1 = _BRIDATOEnrLigne_bulletin.rMt1;
            this.rMt2 = _BRIDATOEnrLigne_bulletin.rMt2;
            this.rMt3 = _BRIDATOEnrLigne_bulletin.rMt3;
            this.rMt4 = _BRIDATOEnrLigne_bulletin.rMt4;
            this.rMt5 = _BRIDATOEnrLigne_bulletin.rMt5;
            this.rMt6 = _BRIDATOEnrLigne_bulletin.rMt6;
            this.rMt7 = _BRIDATOEnrLigne_bulletin.rMt7;
            this.rMt8 = _BRIDATOEnrLigne_bulletin.rMt8;
            this.rMt9 = _BRIDATOEnrLigne_bulletin.rMt9;
            this.rMt10 = _BRIDATOEnrLigne_bulletin.rMt10;
            this.bCrds = _BRIDATOEnrLigne_bulletin.bCrds;
            this.bForfSoc = _BRIDATOEnrLigne_bulletin.bForfSoc;
            this.sExpl = _BRIDATOEnrLigne_bulletin.sExpl;
            this.sLib = _BRIDATOEnrLigne_bulletin.sLib;
            this.iCodeClarifie = _BRIDATOEnrLigne_bulletin.iCodeClarifie;
            this.idAff = _BRIDATOEnrLigne_bulletin.idAff;
            this.sIdPas = _BRIDATOEnrLigne_bulletin.sIdPas;
            this.iTypeRgcp = _BRIDATOEnrLigne_bulletin.iTypeRgcp;
            // Nullable values are copied directly, so a null in the record stays null on the
            // entity.
            this.iTableLiee = _BRIDATOEnrLigne_bulletin.iTableLiee;
            this.iIdTableLiee = _BRIDATOEnrLigne_bulletin.iIdTableLiee;
            this.sExcedent = _BRIDATOEnrLigne_bulletin.sExcedent;
            this.dDateVersOrigine = _BRIDATOEnrLigne_bulletin.dDateVersOrigine;
            this.dDateRatDeb = _BRIDATOEnrLigne_bulletin.dDateRatDeb;
            this.dDateRatFin = _BRIDATOEnrLigne_bulletin.dDateRatFin;
            this.idTo = _BRIDATOEnrLigne_bulletin.idTo;
            this.bCalculPeriodePrec = _BRIDATOEnrLigne_bulletin.bCalculPeriodePrec;
        }
        #endregion CONSTRUCTEUR(S)

        #region METHODES_PUBLIQUES

        #region CopierValeursVersEnr
        /// <summary>Permet de copier les valeurs de l'instance de la classe courant vers un enregistrement</summary>
        /// <param name="enr">Référence de l'enregistrement à remplir</param>
        internal void CopierValeursVersEnr(ref BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrLigne_bulletin enr)
        {
            // `idId` is not written back, so the target record keeps the id it already has. For
            // example, an entity built from a record with id 5, copied into a record whose id is
            // 9, leaves that record at id 9. The record is passed by `ref`, so the assignments
            // reach the caller's variable even if the record type is a value type.
            enr.idBul = this.idBul;
            enr.idRub = this.idRub;
            enr.sLibelle = this.sLibelle;
            enr.rMt1 = this.rMt1;
            enr.rMt2 = this.rMt2;
            enr.rMt3 = this.rMt3;
            enr.rMt4 = this.rMt4;
            enr.rMt5 = this.rMt5;
            enr.rMt6 = this.rMt6;
            enr.rMt7 = this.rMt7;
            enr.rMt8 = this.rMt8;
            enr.rMt9 = this.rMt9;
            enr.rMt10 = this.rMt10;
            enr.bCrds = this.bCrds;
            enr.bForfSoc = this.bForfSoc;
            // Strings are read through the getters, so the record receives "" rather than null for
            // any value never set on this entity.
            enr.sExpl = this.sExpl;
            enr.sLib = this.sLib;
            enr.iCodeClarifie = this.iCodeClarifie;
            enr.idAff = this.idAff;
            enr.sIdPas = this.sIdPas;
            enr.iTypeRgcp = this.iTypeRgcp;
            enr.iTableLiee = this.iTableLiee;
            enr.iIdTableLiee = this.iIdTableLiee;
            enr.sExcedent = this.sExcedent;
            enr.dDateVersOrigine = this.dDateVersOrigine;
            enr.dDateRatDeb = this.dDateRatDeb;
            enr.dDateRatFin = this.dDateRatFin;
            enr.idTo = this.idTo;
            enr.bCalculPeriodePrec = this.bCalculPeriodePrec;
        }
        #endregion CopierValeursVersEnr

        #endregion METHODES_PUBLIQUES
    }
}
