/*
 * Represents one row of DONNEES_SUPERVISEUR_BULLETIN. The row is keyed by DSB_ID and linked to a
 * contract (CTT_ID) and a bulletin (BUL_ID). It holds a period, an integer state, three checked
 * date strings, a long comment, a seen flag and a regularisation period. Each column is a private
 * field mapped by BRIDATOAttributRubriqueBdd and exposed through a property. The property's setter
 * normalises the value and calls AjouteHistoriqueModification with the field name only when the
 * value actually changes. EtatBull gives a typed view over the stored integer state, and
 * getTypeBRIDATOTable ties the record to BRIDATOTableDonnees_superviseur_bulletin, which loads,
 * filters and deletes these records.
 */
using System;
using System.ComponentModel;
using BRIDATO.SQL;
using BRIDATO.Util;
using Bridato.UtilsDivers;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    /// <summary>
    /// Binds the class to the DONNEES_SUPERVISEUR_BULLETIN table; each private field below is bound
    /// to one column in the same way.
    /// </summary>
    [BRIDATOAttributTableBdd("DONNEES_SUPERVISEUR_BULLETIN", false, false)]
    public class BRIDATOEnrDonnees_superviseur_bulletin : BRIDATOEnr
    {
        #region Propriétés

        /// <summary>
        /// Primary key column. As with every property here, the setter records a change only when
        /// the new value differs, so assigning the current value again leaves the modification
        /// history untouched.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("DSB_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 1, 0)]
        private int private_idId = 0;
        public int idId
        {
            get { return this.private_idId; }
            set
            {
                if (value != private_idId)
                {
                    private_idId = value;
                    // The history entry is keyed by the private field name, not the property or
                    // column name, so renaming a field means updating this string as well.
                    AjouteHistoriqueModification("private_idId");
                }
            }
        }

        [BRIDATOAttributRubriqueBdd("CTT_ID", false, "0", true, false, 1, 0)]
        private int private_idCtt = 0;
        public int idCtt
        {
            get { return this.private_idCtt; }
            set
            {
                if (value != private_idCtt)
                {
                    private_idCtt = value;
                    AjouteHistoriqueModification("private_idCtt");
                }
            }
        }

        [BRIDATOAttributRubriqueBdd("BUL_ID", false, "0", true, false, 1, 0)]
        private int private_idBul = 0;
        public int idBul
        {
            get { return this.private_idBul; }
            set
            {
                if (value != private_idBul)
                {
                    private_idBul = value;
                    AjouteHistoriqueModification("private_idBul");
                }
            }
        }
        
        /// <summary>
        /// The trailing 6 in the attribute equals the maximum length the setter keeps.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("DSB_PERIODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 1, 6)]
        private string private_sPeriode = "";
        public string sPeriode
        {
            get { return this.private_sPeriode; }
            set
            {
                // Null is turned into an empty string before the comparison, so null and empty
                // count as the same value and never record a change on an empty period.
                if (string.IsNullOrEmpty(value)) value = "";
                if (value != this.private_sPeriode)
                {
                    // Longer input is cut, not rejected: "1234567" is stored as "123456".
                    if (!string.IsNullOrEmpty(value) && value.Length > 6) value = value.Substring(0, 6);
                    private_sPeriode = value;
                    AjouteHistoriqueModification("private_sPeriode");
                }
            }
        }
        
        [BRIDATOAttributRubriqueBdd("DSB_I_BUL_ETAT", false, "0", true, false, 1, 0)]
        private int private_iBulEtat = 0;
        public int iBulEtat
        {
            get { return this.private_iBulEtat; }
            set
            {
                if (value != private_iBulEtat)
                {
                    private_iBulEtat = value;
                    AjouteHistoriqueModification("private_iBulEtat");
                }
            }
        }

        /// <summary>
        /// The validation, transfer and diffusion dates are kept as strings rather than DateTime;
        /// an empty string means no date.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("DSB_DATE_BUL_VALIDATION", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 1, 8)]
        private string private_dDateBulValidation = "";
        public string dDateBulValidation
        {
            get { return this.private_dDateBulValidation; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";
                if (value != this.private_dDateBulValidation)
                {
                    // Only non-empty values are checked. A value that fails BRIDATODate.DateValide
                    // with Format.YYMMDD throws before assignment, so both the field and the
                    // history keep their previous state.
                    if (!string.IsNullOrEmpty(value) && !BRIDATODate.DateValide(value, BRIDATODate.Format.YYMMDD))
                        throw new BRIDATO.SQL.BRIDATOEnrExceptionDateInvalide("Date invalide  ");
                    private_dDateBulValidation = value;
                    AjouteHistoriqueModification("private_dDateBulValidation");
                }
            }
        }

        [BRIDATOAttributRubriqueBdd("DSB_DATE_BUL_VIREMENT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 1, 8)]
        private string private_dDateBulVirement = "";
        public string dDateBulVirement
        {
            get { return this.private_dDateBulVirement; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";
                if (value != this.private_dDateBulVirement)
                {
                    if (!string.IsNullOrEmpty(value) && !BRIDATODate.DateValide(value, BRIDATODate.Format.YYMMDD))
                        throw new BRIDATO.SQL.BRIDATOEnrExceptionDateInvalide("Date invalide  ");
                    private_dDateBulVirement = value;
                    AjouteHistoriqueModification("private_dDateBulVirement");
                }
            }
        }

        [BRIDATOAttributRubriqueBdd("DSB_DATE_BUL_DIFFUSION", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 1, 8)]
        private string private_dDateBulDiffusion = "";
        public string dDateBulDiffusion
        {
            get { return this.private_dDateBulDiffusion; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";
                if (value != this.private_dDateBulDiffusion)
                {
                    if (!string.IsNullOrEmpty(value) && !BRIDATODate.DateValide(value, BRIDATODate.Format.YYMMDD))
                        throw new BRIDATO.SQL.BRIDATOEnrExceptionDateInvalide("Date invalide  ");
                    private_dDateBulDiffusion = value;
                    AjouteHistoriqueModification("private_dDateBulDiffusion");
                }
            }
        }

        /// <summary>
        /// Memo column; the attribute length and the setter's cut are both 16777216 characters.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("DSB_MEMO_COMMENTAIRE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 1, 16777216)]
        private string private_sCommentaire = "";
        public string sCommentaire
        {
            get { return this.private_sCommentaire; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";
                if (value != this.private_sCommentaire)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 16777216) value = value.Substring(0, 16777216);
                    private_sCommentaire = value;
                    AjouteHistoriqueModification("private_sCommentaire");
                }
            }
        }

        [BRIDATOAttributRubriqueBdd("DSB_B_BUL_VU", false, "false", true, false, 1, 0)]
        private bool private_bBulVu = false;
        public bool bBulVu
        {
            get { return this.private_bBulVu; }
            set
            {
                if (value != private_bBulVu)
                {
                    private_bBulVu = value;
                    AjouteHistoriqueModification("private_bBulVu");
                }
            }
        }
        
        /// <summary>
        /// Same null-to-empty normalisation and 6-character cut as sPeriode.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("DSB_PERIODE_REGUL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 55, 6)]
        private string private_sPeriodeRegul = "";
        public string sPeriodeRegul
        {
            get { return this.private_sPeriodeRegul; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";
                if (value != this.private_sPeriodeRegul)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 6) value = value.Substring(0, 6);
                    private_sPeriodeRegul = value;
                    AjouteHistoriqueModification("private_sPeriodeRegul");
                }
            }
        }

        /// <summary>
        /// Possible values of the state stored in DSB_I_BUL_ETAT, numbered 0 to 5.
        /// </summary>
        [TailleEnChaine(1)]
        public enum EtatBulletin
        {
            [Description("AttenteIA")]
            AttenteIA = 0,
            [Description("AttenteBulletinMN1")]
            AttenteBulletinMN1 = 1,
            [Description("BulletinACalculer")]
            BulletinACalculer = 2,
            [Description("BulletinKO")]
            BulletinKO = 3,
            [Description("BulletinAVerfier")]
            BulletinAVerfier = 4,
            /// <summary>
            /// BulletinOK shares the value 5 with the aliases BulletinCalcule and CONSERVE declared
            /// below, and ATraiter, erreur and BulletinModifie alias 2, 3 and 4. Once a state is
            /// stored as an integer, these names cannot be told apart, and ToString on a value with
            /// several names may return any of them.
            /// </summary>
            [Description("BulletinOK")]
            BulletinOK = 5,
            // Noms employés par la partie 003 (calcul)
            ATraiter = BulletinACalculer, erreur = BulletinKO, BulletinModifie = BulletinAVerfier, BulletinCalcule = BulletinOK, CONSERVE = BulletinOK
        }

        /// <summary>
        /// Typed view over iBulEtat. Reading casts the stored integer with no range check, so a
        /// value such as 9 comes back as an undefined EtatBulletin. Writing goes through the
        /// iBulEtat setter, so EtatBull = EtatBulletin.BulletinKO stores 3 and records history
        /// under private_iBulEtat.
        /// </summary>
        public EtatBulletin EtatBull
        {
            get { return (EtatBulletin)iBulEtat; }
            set { iBulEtat = (int)value; }
        }
        #endregion

        #region Constructeurs
        public BRIDATOEnrDonnees_superviseur_bulletin()
            : base()
        { }

        #endregion

        #region Méthodes
        
        /// <summary>
        /// Tells the base record which table class manages it.
        /// </summary>
        public override Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableDonnees_superviseur_bulletin);
        }

        /// <summary>
        /// Returns only the primary key, for example "0" on a new record that has no id yet.
        /// </summary>
        public override string ToString()
        {
            return this.private_idId.ToString();
        }

        #endregion
    }
}
