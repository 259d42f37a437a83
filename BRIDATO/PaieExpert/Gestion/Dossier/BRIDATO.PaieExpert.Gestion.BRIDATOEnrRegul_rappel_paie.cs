/*
 * Holds one row of REGUL_RAPPEL_PAIE as a record object whose properties map onto the table's
 * columns through BRIDATOAttributRubriqueBdd, and getTypeBRIDATOTable ties it to
 * BRIDATOTableRegul_rappel_paie, which loads, filters, saves and deletes these records. Every
 * setter follows one pattern: it writes the private field only when the new value differs from the
 * stored one, then calls AjouteHistoriqueModification with that field's name. The base record
 * therefore sees only real changes. The table returns loaded records ordered by idId and builds
 * filter records by setting properties: sPeriode and iType in RecupererParPeriodeEtType, iIdParent
 * in RecupererParParents. Before deleting, it passes idId values to the detail tables.
 */
using System;
using BRIDATO.SQL;
using Bridato.UtilsDivers.Kbm.Auto;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    /// <summary>
    /// Enregistrement du gestionnaire Regul_rappel_paie.
    /// </summary>
    [
    BRIDATOAttributTableBdd("REGUL_RAPPEL_PAIE"),
    ]
    public class BRIDATOEnrRegul_rappel_paie : BRIDATOEnr
    {
        /// <summary>
        /// Type de la  table de l'enregistrement
        /// </summary>
        public override Type getTypeBRIDATOTable()
        {
            // BRIDATOTableRegul_rappel_paie names this class back in getTypeEnregistrement, so the
            // record and table types refer to each other and must be renamed together.
            return typeof(BRIDATOTableRegul_rappel_paie);
        }

        /// <summary>
        /// Représentation de l'enregistrement en texte
        /// </summary>
        /// <returns>Données de l'enregistrement sous forme de texte</returns>
        public override string ToString()
        {
            // Shows only the key. A record whose key was never set or loaded prints "0", because
            // an int field starts at zero, so two such records print the same text.
            return private_idId.ToString();
        }

        #region champs_Regul_rappel_paie

        #region id
        //GENERE AUTOMATIQUEMENT PAR BRIDATO.IDE
        /// <summary>
        /// Champ id
        /// </summary>
        [
        BRIDATOAttributRubriqueBdd("RRP_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true),
        ]
        int private_idId;

        /// <summary>
        /// Accesseur Champ id
        /// </summary>
        public int idId
        {
            // idId is the key the table sorts enregistrements by, the value RecupererParListeCles
            // matches with RRP_ID IN (...), and the value it hands to the three detail tables in
            // SupprimerDansTablesDetails; REGUL_RAPPEL_CONTRAT stores the same value in its own
            // RRP_ID column.
            get { return private_idId; }
            set
            {
                // Skipping equal values keeps the history free of no-op writes: assigning 42 to a
                // record already holding 42 neither touches the field nor calls
                // AjouteHistoriqueModification.
                if (value != private_idId)
                {
                    // The field is written before the history call, so that call already finds the
                    // new value on the record.
                    private_idId = value;
                    // nameof yields the field name private_idId, not the property name idId, so
                    // the history holds field names and renaming a field changes what is recorded.
                    AjouteHistoriqueModification(nameof(private_idId));
                }
            }
        }
        #endregion id

        #region i_type
        //GENERE AUTOMATIQUEMENT PAR BRIDATO.IDE
        /// <summary>
        /// Champ i_type
        /// </summary>
        [
        BRIDATOAttributRubriqueBdd("RRP_I_TYPE"),
        ]
        int? private_iType;

        /// <summary>
        /// Accesseur Champ i_type
        /// </summary>
        public int? iType
        {
            // RecupererParPeriodeEtType places its type argument here, next to sPeriode, on a new
            // filter record.
            get { return private_iType; }
            set
            {
                // With int? on both sides, the lifted != counts two nulls as equal but null and 0
                // as different, so writing 0 over a null field records a change while writing null
                // over null does not.
                if (value != private_iType)
                {
                    private_iType = value;
                    // Only assignments that change the value reach this call, so assigning an
                    // equal iType leaves no entry for this field.
                    AjouteHistoriqueModification(nameof(private_iType));
                }
            }
        }
        #endregion i_type

        #region s_libelle
        //GENERE AUTOMATIQUEMENT PAR BRIDATO.IDE
        /// <summary>
        /// Champ s_libelle
        /// </summary>
        [
        BRIDATOAttributRubriqueBdd("RRP_LIBELLE", false, "", false),
        ]
        string private_sLibelle;

        /// <summary>
        /// Accesseur Champ s_libelle
        /// </summary>
        public string sLibelle
        {
            get { return private_sLibelle; }
            set
            {
                // String.Compare here is culture-sensitive and case-sensitive. Null equals null
                // and sorts before every string, so replacing null with "" is recorded as a
                // change, and so is "abc" becoming "ABC".
                if (String.Compare(value, private_sLibelle) != 0)
                {
                    private_sLibelle = value;
                    // The entry names private_sLibelle, the field whose column the attribute above
                    // gives as RRP_LIBELLE.
                    AjouteHistoriqueModification(nameof(private_sLibelle));
                }
            }
        }
        #endregion s_libelle

        #region s_periode
        //GENERE AUTOMATIQUEMENT PAR BRIDATO.IDE
        /// <summary>
        /// Champ s_periode
        /// </summary>
        [
        BRIDATOAttributRubriqueBdd("RRP_PERIODE", false, "", false),
        ]
        string private_sPeriode;

        /// <summary>
        /// Accesseur Champ s_periode
        /// </summary>
        public string sPeriode
        {
            // RecupererParPeriodeEtType copies its periode argument into this property through an
            // object initializer, which runs this setter, so the filter record goes through the
            // same change check as an edited record.
            get { return private_sPeriode; }
            set
            {
                if (String.Compare(value, private_sPeriode) != 0)
                {
                    private_sPeriode = value;
                    AjouteHistoriqueModification(nameof(private_sPeriode));
                }
            }
        }
        #endregion s_periode

        #region s_periode_regul
        //GENERE AUTOMATIQUEMENT PAR BRIDATO.IDE
        /// <summary>
        /// Champ s_periode_regul
        /// </summary>
        [
        BRIDATOAttributRubriqueBdd("RRP_PERIODE_REGUL", false, "", false),
        ]
        string private_sPeriodeRegul;

        /// <summary>
        /// Accesseur Champ s_periode_regul
        /// </summary>
        public string sPeriodeRegul
        {
            get { return private_sPeriodeRegul; }
            set
            {
                // As in every string property of this record, only a non-zero Compare result
                // reaches the assignment; a zero result leaves both the field and the history as
                // they were.
                if (String.Compare(value, private_sPeriodeRegul) != 0)
                {
                    private_sPeriodeRegul = value;
                    AjouteHistoriqueModification(nameof(private_sPeriodeRegul));
                }
            }
        }
        #endregion s_periode_regul

        #region r_nb_hr_base
        //GENERE AUTOMATIQUEMENT PAR BRIDATO.IDE
        /// <summary>
        /// Champ r_nb_hr_base
        /// </summary>
        [
        BRIDATOAttributRubriqueBdd("RRP_R_NB_HR_BASE"),
        ]
        decimal? private_rNbHrBase;

        /// <summary>
        /// Accesseur Champ r_nb_hr_base
        /// </summary>
        public decimal? rNbHrBase
        {
            // Nullable numeric fields start as null on a new record, so reading one that was
            // neither set nor loaded gives null rather than 0.
            get { return private_rNbHrBase; }
            set
            {
                // decimal equality ignores scale, so assigning 8.00 over a stored 8.0 compares
                // equal: the field keeps 8.0, with its single decimal place, and nothing is
                // logged.
                if (value != private_rNbHrBase)
                {
                    private_rNbHrBase = value;
                    AjouteHistoriqueModification(nameof(private_rNbHrBase));
                }
            }
        }
        #endregion r_nb_hr_base

        #region b_hr_base_exo
        //GENERE AUTOMATIQUEMENT PAR BRIDATO.IDE
        /// <summary>
        /// Champ b_hr_base_exo
        /// </summary>
        [
        BRIDATOAttributRubriqueBdd("RRP_B_HR_BASE_EXO"),
        ]
        bool? private_bHrBaseExo;

        /// <summary>
        /// Accesseur Champ b_hr_base_exo
        /// </summary>
        public bool? bHrBaseExo
        {
            // bool? has three states and false differs from null, so setting false on a fresh
            // record, whose field starts null, still logs a change.
            get { return private_bHrBaseExo; }
            set
            {
                if (value != private_bHrBaseExo)
                {
                    private_bHrBaseExo = value;
                    AjouteHistoriqueModification(nameof(private_bHrBaseExo));
                }
            }
        }
        #endregion b_hr_base_exo

        #region r_nb_hr_struct
        //GENERE AUTOMATIQUEMENT PAR BRIDATO.IDE
        /// <summary>
        /// Champ r_nb_hr_struct
        /// </summary>
        [
        BRIDATOAttributRubriqueBdd("RRP_R_NB_HR_STRUCT"),
        ]
        decimal? private_rNbHrStruct;

        /// <summary>
        /// Accesseur Champ r_nb_hr_struct
        /// </summary>
        public decimal? rNbHrStruct
        {
            // This starts one of five groups (STRUCT, SUP, SUP_T2, COMP, COMP_MAJO). Each group
            // pairs an rNbHr count and an rTxHr rate with a bHr...Exo flag; the BASE group above
            // has the count and the flag but no rate.
            get { return private_rNbHrStruct; }
            set
            {
                if (value != private_rNbHrStruct)
                {
                    private_rNbHrStruct = value;
                    AjouteHistoriqueModification(nameof(private_rNbHrStruct));
                }
            }
        }
        #endregion r_nb_hr_struct

        #region r_tx_hr_struct
        //GENERE AUTOMATIQUEMENT PAR BRIDATO.IDE
        /// <summary>
        /// Champ r_tx_hr_struct
        /// </summary>
        [
        BRIDATOAttributRubriqueBdd("RRP_R_TX_HR_STRUCT"),
        ]
        decimal? private_rTxHrStruct;

        /// <summary>
        /// Accesseur Champ r_tx_hr_struct
        /// </summary>
        public decimal? rTxHrStruct
        {
            // Each rate is stored apart from its count and nothing in this record reads them
            // together, so setting one never changes the other.
            get { return private_rTxHrStruct; }
            set
            {
                if (value != private_rTxHrStruct)
                {
                    private_rTxHrStruct = value;
                    AjouteHistoriqueModification(nameof(private_rTxHrStruct));
                }
            }
        }
        #endregion r_tx_hr_struct

        #region b_hr_struct_exo
        //GENERE AUTOMATIQUEMENT PAR BRIDATO.IDE
        /// <summary>
        /// Champ b_hr_struct_exo
        /// </summary>
        [
        BRIDATOAttributRubriqueBdd("RRP_B_HR_STRUCT_EXO"),
        ]
        bool? private_bHrStructExo;

        /// <summary>
        /// Accesseur Champ b_hr_struct_exo
        /// </summary>
        public bool? bHrStructExo
        {
            get { return private_bHrStructExo; }
            set
            {
                // Setting true where the field holds null, or null where it holds false, both
                // count as changes; only an identical state, including null over null, is skipped.
                if (value != private_bHrStructExo)
                {
                    private_bHrStructExo = value;
                    AjouteHistoriqueModification(nameof(private_bHrStructExo));
                }
            }
        }
        #endregion b_hr_struct_exo

        #region r_nb_hr_sup
        //GENERE AUTOMATIQUEMENT PAR BRIDATO.IDE
        /// <summary>
        /// Champ r_nb_hr_sup
        /// </summary>
        [
        BRIDATOAttributRubriqueBdd("RRP_R_NB_HR_SUP"),
        ]
        decimal? private_rNbHrSup;

        /// <summary>
        /// Accesseur Champ r_nb_hr_sup
        /// </summary>
        public decimal? rNbHrSup
        {
            // The SUP properties mirror STRUCT one for one, with column names differing only in
            // the group part. Adding a column means adding the field, the attributed property and
            // the matching constant in the table class in the same way.
            get { return private_rNbHrSup; }
            set
            {
                if (value != private_rNbHrSup)
                {
                    private_rNbHrSup = value;
                    AjouteHistoriqueModification(nameof(private_rNbHrSup));
                }
            }
        }
        #endregion r_nb_hr_sup

        #region r_tx_hr_sup
        //GENERE AUTOMATIQUEMENT PAR BRIDATO.IDE
        /// <summary>
        /// Champ r_tx_hr_sup
        /// </summary>
        [
        BRIDATOAttributRubriqueBdd("RRP_R_TX_HR_SUP"),
        ]
        decimal? private_rTxHrSup;

        /// <summary>
        /// Accesseur Champ r_tx_hr_sup
        /// </summary>
        public decimal? rTxHrSup
        {
            get { return private_rTxHrSup; }
            set
            {
                if (value != private_rTxHrSup)
                {
                    private_rTxHrSup = value;
                    AjouteHistoriqueModification(nameof(private_rTxHrSup));
                }
            }
        }
        #endregion r_tx_hr_sup

        #region b_hr_sup_exo
        //GENERE AUTOMATIQUEMENT PAR BRIDATO.IDE
        /// <summary>
        /// Champ b_hr_sup_exo
        /// </summary>
        [
        BRIDATOAttributRubriqueBdd("RRP_B_HR_SUP_EXO"),
        ]
        bool? private_bHrSupExo;

        /// <summary>
        /// Accesseur Champ b_hr_sup_exo
        /// </summary>
        public bool? bHrSupExo
        {
            get { return private_bHrSupExo; }
            set
            {
                // The flags use the same nullable compare as the counts, and nothing links them:
                // setting a count leaves its flag as it was.
                if (value != private_bHrSupExo)
                {
                    private_bHrSupExo = value;
                    AjouteHistoriqueModification(nameof(private_bHrSupExo));
                }
            }
        }
        #endregion b_hr_sup_exo

        #region r_nb_hr_sup_t2
        //GENERE AUTOMATIQUEMENT PAR BRIDATO.IDE
        /// <summary>
        /// Champ r_nb_hr_sup_t2
        /// </summary>
        [
        BRIDATOAttributRubriqueBdd("RRP_R_NB_HR_SUP_T2"),
        ]
        decimal? private_rNbHrSupT2;

        /// <summary>
        /// Accesseur Champ r_nb_hr_sup_t2
        /// </summary>
        public decimal? rNbHrSupT2
        {
            get { return private_rNbHrSupT2; }
            set
            {
                // The setter applies no range check to counts or rates, so -1 is stored and logged
                // as readily as 1.
                if (value != private_rNbHrSupT2)
                {
                    private_rNbHrSupT2 = value;
                    AjouteHistoriqueModification(nameof(private_rNbHrSupT2));
                }
            }
        }
        #endregion r_nb_hr_sup_t2

        #region r_tx_hr_sup_t2
        //GENERE AUTOMATIQUEMENT PAR BRIDATO.IDE
        /// <summary>
        /// Champ r_tx_hr_sup_t2
        /// </summary>
        [
        BRIDATOAttributRubriqueBdd("RRP_R_TX_HR_SUP_T2"),
        ]
        decimal? private_rTxHrSupT2;

        /// <summary>
        /// Accesseur Champ r_tx_hr_sup_t2
        /// </summary>
        public decimal? rTxHrSupT2
        {
            get { return private_rTxHrSupT2; }
            set
            {
                if (value != private_rTxHrSupT2)
                {
                    private_rTxHrSupT2 = value;
                    AjouteHistoriqueModification(nameof(private_rTxHrSupT2));
                }
            }
        }
        #endregion r_tx_hr_sup_t2

        #region b_hr_sup_t2_exo
        //GENERE AUTOMATIQUEMENT PAR BRIDATO.IDE
        /// <summary>
        /// Champ b_hr_sup_t2_exo
        /// </summary>
        [
        BRIDATOAttributRubriqueBdd("RRP_B_HR_SUP_T2_EXO"),
        ]
        bool? private_bHrSupT2Exo;

        /// <summary>
        /// Accesseur Champ b_hr_sup_t2_exo
        /// </summary>
        public bool? bHrSupT2Exo
        {
            get { return private_bHrSupT2Exo; }
            set
            {
                // Callers reading a bool? must handle null, for instance by testing == true,
                // because the field starts null.
                if (value != private_bHrSupT2Exo)
                {
                    private_bHrSupT2Exo = value;
                    AjouteHistoriqueModification(nameof(private_bHrSupT2Exo));
                }
            }
        }
        #endregion b_hr_sup_t2_exo

        #region r_nb_hr_comp
        //GENERE AUTOMATIQUEMENT PAR BRIDATO.IDE
        /// <summary>
        /// Champ r_nb_hr_comp
        /// </summary>
        [
        BRIDATOAttributRubriqueBdd("RRP_R_NB_HR_COMP"),
        ]
        decimal? private_rNbHrComp;

        /// <summary>
        /// Accesseur Champ r_nb_hr_comp
        /// </summary>
        public decimal? rNbHrComp
        {
            get { return private_rNbHrComp; }
            set
            {
                if (value != private_rNbHrComp)
                {
                    private_rNbHrComp = value;
                    AjouteHistoriqueModification(nameof(private_rNbHrComp));
                }
            }
        }
        #endregion r_nb_hr_comp

        #region r_tx_hr_comp
        //GENERE AUTOMATIQUEMENT PAR BRIDATO.IDE
        /// <summary>
        /// Champ r_tx_hr_comp
        /// </summary>
        [
        BRIDATOAttributRubriqueBdd("RRP_R_TX_HR_COMP"),
        ]
        decimal? private_rTxHrComp;

        /// <summary>
        /// Accesseur Champ r_tx_hr_comp
        /// </summary>
        public decimal? rTxHrComp
        {
            get { return private_rTxHrComp; }
            set
            {
                if (value != private_rTxHrComp)
                {
                    private_rTxHrComp = value;
                    AjouteHistoriqueModification(nameof(private_rTxHrComp));
                }
            }
        }
        #endregion r_tx_hr_comp

        #region b_hr_comp_exo
        //GENERE AUTOMATIQUEMENT PAR BRIDATO.IDE
        /// <summary>
        /// Champ b_hr_comp_exo
        /// </summary>
        [
        BRIDATOAttributRubriqueBdd("RRP_B_HR_COMP_EXO"),
        ]
        bool? private_bHrCompExo;

        /// <summary>
        /// Accesseur Champ b_hr_comp_exo
        /// </summary>
        public bool? bHrCompExo
        {
            get { return private_bHrCompExo; }
            set
            {
                if (value != private_bHrCompExo)
                {
                    private_bHrCompExo = value;
                    AjouteHistoriqueModification(nameof(private_bHrCompExo));
                }
            }
        }
        #endregion b_hr_comp_exo

        #region r_nb_hr_comp_majo
        //GENERE AUTOMATIQUEMENT PAR BRIDATO.IDE
        /// <summary>
        /// Champ r_nb_hr_comp_majo
        /// </summary>
        [
        BRIDATOAttributRubriqueBdd("RRP_R_NB_HR_COMP_MAJO"),
        ]
        decimal? private_rNbHrCompMajo;

        /// <summary>
        /// Accesseur Champ r_nb_hr_comp_majo
        /// </summary>
        public decimal? rNbHrCompMajo
        {
            get { return private_rNbHrCompMajo; }
            set
            {
                if (value != private_rNbHrCompMajo)
                {
                    private_rNbHrCompMajo = value;
                    AjouteHistoriqueModification(nameof(private_rNbHrCompMajo));
                }
            }
        }
        #endregion r_nb_hr_comp_majo

        #region r_tx_hr_comp_majo
        //GENERE AUTOMATIQUEMENT PAR BRIDATO.IDE
        /// <summary>
        /// Champ r_tx_hr_comp_majo
        /// </summary>
        [
        BRIDATOAttributRubriqueBdd("RRP_R_TX_HR_COMP_MAJO"),
        ]
        decimal? private_rTxHrCompMajo;

        /// <summary>
        /// Accesseur Champ r_tx_hr_comp_majo
        /// </summary>
        public decimal? rTxHrCompMajo
        {
            get { return private_rTxHrCompMajo; }
            set
            {
                // The COMP_MAJO rate is a separate column from rTxHrComp; setting one does not
                // copy into the other.
                if (value != private_rTxHrCompMajo)
                {
                    private_rTxHrCompMajo = value;
                    AjouteHistoriqueModification(nameof(private_rTxHrCompMajo));
                }
            }
        }
        #endregion r_tx_hr_comp_majo

        #region b_hr_comp_majo_exo
        //GENERE AUTOMATIQUEMENT PAR BRIDATO.IDE
        /// <summary>
        /// Champ b_hr_comp_majo_exo
        /// </summary>
        [
        BRIDATOAttributRubriqueBdd("RRP_B_HR_COMP_MAJO_EXO"),
        ]
        bool? private_bHrCompMajoExo;

        /// <summary>
        /// Accesseur Champ b_hr_comp_majo_exo
        /// </summary>
        public bool? bHrCompMajoExo
        {
            get { return private_bHrCompMajoExo; }
            set
            {
                if (value != private_bHrCompMajoExo)
                {
                    private_bHrCompMajoExo = value;
                    AjouteHistoriqueModification(nameof(private_bHrCompMajoExo));
                }
            }
        }
        #endregion b_hr_comp_majo_exo

        #region comment_heures_bul
        //GENERE AUTOMATIQUEMENT PAR BRIDATO.IDE
        /// <summary>
        /// Champ comment_heures_bul
        /// </summary>
        [
        BRIDATOAttributRubriqueBdd("RRP_COMMENT_HEURES_BUL", false, "", false),
        ]
        string private_commentHeuresBul;

        /// <summary>
        /// Accesseur Champ comment_heures_bul
        /// </summary>
        public string commentHeuresBul
        {
            get { return private_commentHeuresBul; }
            set
            {
                // The setter neither trims nor limits the text; the value is stored exactly as
                // given once Compare reports a difference.
                if (String.Compare(value, private_commentHeuresBul) != 0)
                {
                    private_commentHeuresBul = value;
                    AjouteHistoriqueModification(nameof(private_commentHeuresBul));
                }
            }
        }
        #endregion comment_heures_bul

        #region r_rem_nette_fisc
        //GENERE AUTOMATIQUEMENT PAR BRIDATO.IDE
        /// <summary>
        /// Champ r_rem_nette_fisc
        /// </summary>
        [
        BRIDATOAttributRubriqueBdd("RRP_R_REM_NETTE_FISC"),
        ]
        decimal? private_rRemNetteFisc;

        /// <summary>
        /// Accesseur Champ r_rem_nette_fisc
        /// </summary>
        public decimal? rRemNetteFisc
        {
            get { return private_rRemNetteFisc; }
            set
            {
                // Amounts are held as decimal?, so a value such as 1234.56 keeps its exact decimal
                // digits; the setter does no rounding.
                if (value != private_rRemNetteFisc)
                {
                    private_rRemNetteFisc = value;
                    AjouteHistoriqueModification(nameof(private_rRemNetteFisc));
                }
            }
        }
        #endregion r_rem_nette_fisc

        #region r_rem_soumis_pas
        //GENERE AUTOMATIQUEMENT PAR BRIDATO.IDE
        /// <summary>
        /// Champ r_rem_soumis_pas
        /// </summary>
        [
        BRIDATOAttributRubriqueBdd("RRP_R_REM_SOUMIS_PAS"),
        ]
        decimal? private_rRemSoumisPas;

        /// <summary>
        /// Accesseur Champ r_rem_soumis_pas
        /// </summary>
        public decimal? rRemSoumisPas
        {
            get { return private_rRemSoumisPas; }
            set
            {
                if (value != private_rRemSoumisPas)
                {
                    private_rRemSoumisPas = value;
                    AjouteHistoriqueModification(nameof(private_rRemSoumisPas));
                }
            }
        }
        #endregion r_rem_soumis_pas

        #region r_taux_pas
        //GENERE AUTOMATIQUEMENT PAR BRIDATO.IDE
        /// <summary>
        /// Champ r_taux_pas
        /// </summary>
        [
        BRIDATOAttributRubriqueBdd("RRP_R_TAUX_PAS"),
        ]
        decimal? private_rTauxPas;

        /// <summary>
        /// Accesseur Champ r_taux_pas
        /// </summary>
        public decimal? rTauxPas
        {
            get { return private_rTauxPas; }
            set
            {
                // No bounds are applied here, so a rate of 150 or -5 is stored as given.
                if (value != private_rTauxPas)
                {
                    private_rTauxPas = value;
                    AjouteHistoriqueModification(nameof(private_rTauxPas));
                }
            }
        }
        #endregion r_taux_pas

        #region s_nom
        //GENERE AUTOMATIQUEMENT PAR BRIDATO.IDE
        /// <summary>
        /// Champ s_nom
        /// </summary>
        [
        BRIDATOAttributRubriqueBdd("RRP_NOM", false, "", false),
        ]
        string private_sNom;

        /// <summary>
        /// Accesseur Champ s_nom
        /// </summary>
        public string sNom
        {
            get { return private_sNom; }
            set
            {
                // Names use the same culture-aware, case-sensitive comparison as the other
                // strings, so an edit that changes only letter case is still recorded.
                if (String.Compare(value, private_sNom) != 0)
                {
                    private_sNom = value;
                    AjouteHistoriqueModification(nameof(private_sNom));
                }
            }
        }
        #endregion s_nom

        #region s_commentaire
        //GENERE AUTOMATIQUEMENT PAR BRIDATO.IDE
        /// <summary>
        /// Champ s_commentaire
        /// </summary>
        [
        BRIDATOAttributRubriqueBdd("RRP_COMMENTAIRE", false, "", false),
        ]
        string private_sCommentaire;

        /// <summary>
        /// Accesseur Champ s_commentaire
        /// </summary>
        public string sCommentaire
        {
            get { return private_sCommentaire; }
            set
            {
                if (String.Compare(value, private_sCommentaire) != 0)
                {
                    private_sCommentaire = value;
                    AjouteHistoriqueModification(nameof(private_sCommentaire));
                }
            }
        }
        #endregion s_commentaire

        #region i_id_parent
        //GENERE AUTOMATIQUEMENT PAR BRIDATO.IDE
        /// <summary>
        /// Champ i_id_parent
        /// </summary>
        [
        BRIDATOAttributRubriqueBdd("RRP_I_ID_PARENT"),
        ]
        int? private_iIdParent;

        /// <summary>
        /// Accesseur Champ i_id_parent
        /// </summary>
        public int? iIdParent
        {
            // RecupererParParents builds one filter record per key with only this property set,
            // and so finds records by this value. Nothing here checks that the value matches an
            // existing idId.
            get { return private_iIdParent; }
            set
            {
                if (value != private_iIdParent)
                {
                    private_iIdParent = value;
                    AjouteHistoriqueModification(nameof(private_iIdParent));
                }
            }
        }
        #endregion i_id_parent

        #region r_nb_hr_abs
        //GENERE AUTOMATIQUEMENT PAR BRIDATO.IDE
        /// <summary>
        /// Champ r_nb_hr_abs
        /// </summary>
        [
        BRIDATOAttributRubriqueBdd("RRP_R_NB_HR_ABS"),
        ]
        decimal? private_rNbHrAbs;

        /// <summary>
        /// Accesseur Champ r_nb_hr_abs
        /// </summary>
        public decimal? rNbHrAbs
        {
            // The ABS and ABS_HS counts are standalone columns with no rate or flag of their own,
            // unlike the groups above.
            get { return private_rNbHrAbs; }
            set
            {
                if (value != private_rNbHrAbs)
                {
                    private_rNbHrAbs = value;
                    AjouteHistoriqueModification(nameof(private_rNbHrAbs));
                }
            }
        }
        #endregion r_nb_hr_abs

        #region r_nb_hr_abs_hs
        //GENERE AUTOMATIQUEMENT PAR BRIDATO.IDE
        /// <summary>
        /// Champ r_nb_hr_abs_hs
        /// </summary>
        [
        BRIDATOAttributRubriqueBdd("RRP_R_NB_HR_ABS_HS"),
        ]
        decimal? private_rNbHrAbsHs;

        /// <summary>
        /// Accesseur Champ r_nb_hr_abs_hs
        /// </summary>
        public decimal? rNbHrAbsHs
        {
            get { return private_rNbHrAbsHs; }
            set
            {
                // Only the current field is compared, not the value first loaded, so an assignment
                // that restores the loaded value is itself a change and is logged again.
                if (value != private_rNbHrAbsHs)
                {
                    private_rNbHrAbsHs = value;
                    AjouteHistoriqueModification(nameof(private_rNbHrAbsHs));
                }
            }
        }
        #endregion r_nb_hr_abs_hs

        #region b_annulation_at
        //GENERE AUTOMATIQUEMENT PAR BRIDATO.IDE
        /// <summary>
        /// Champ b_annulation_at
        /// </summary>
        [
        BRIDATOAttributRubriqueBdd("RRP_B_ANNULATION_AT"),
        ]
        bool? private_bAnnulationAt;

        /// <summary>
        /// Accesseur Champ b_annulation_at
        /// </summary>
        public bool? bAnnulationAt
        {
            // The table class's constants repeat the column names from these attributes, so a
            // renamed column must be changed in both places to keep raw SQL in step.
            get { return private_bAnnulationAt; }
            set
            {
                if (value != private_bAnnulationAt)
                {
                    private_bAnnulationAt = value;
                    AjouteHistoriqueModification(nameof(private_bAnnulationAt));
                }
            }
        }
        #endregion b_annulation_at
        #endregion champs_Regul_rappel_paie

    }
}
