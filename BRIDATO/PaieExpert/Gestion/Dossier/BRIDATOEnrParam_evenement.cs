/*
 * Maps one row of the PARAM_EVENEMENT table to an object. Each private field carries a
 * BRIDATOAttributRubriqueBdd naming its column, and each public property wraps one field. Every
 * setter compares the new value with the stored one and, only on a change, stores it and passes
 * the field's name to AjouteHistoriqueModification, inherited from BRIDATOEnr. String setters turn
 * null into "" and cut text to the column length. Two constructors fill a record, from a
 * predefined event or from another record of this class, always through the setters.
 * getTypeBRIDATOTable ties the record to BRIDATOTableParam_evenement, and string constants and
 * nested enums give the coded values, enums with French Description labels.
 */
using System;
using System.ComponentModel;
using BRIDATO.SQL;
using BRIDATO.PaieExpert.Gestion.Commun;
using Bridato.UtilsDivers;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    /// <summary>
    /// Association à la table bdd PARAM_EVENEMENT
    /// <para>la classe BRIDATOEnrParam_evenement est une spécialisation d'BRIDATOEnr pour gérer la table PARAM_EVENEMENT</para>
    /// </summary>
    /// <example>
    /// <para><code>BRIDATOTableX acdt = new BRIDATOTableX();</code>
    /// <code>BRIDATOEnrX acde = (BRIDATOEnrX) acdt.getNouvelEnr();</code>
    /// <code>BRIDATOSet acds = new BRIDATOSet();</code>
    /// <code>acdt.SelectWhere("Nom1='Nom'","Nom1,Prenom",acds);</code>
    /// <code>Console.WriteLine("il y a : " + acds.Count + " enr");</code></para>
    /// 	<para>Cette classe est systématiquement associée à une classe BRIDATOTableParam_evenement adaptée pour la gestion de la table physique associée PARAM_EVENEMENT.</para>
    /// </example>
    [BRIDATO.SQL.BRIDATOAttributTableBdd("PARAM_EVENEMENT", false, false)]
    public class BRIDATOEnrParam_evenement : BRIDATO.SQL.BRIDATOEnr
    {
        /// <summary>
        /// Event type codes are held as strings, so any test against them is an exact text
        /// comparison: "1" matches, but "01" or " 1" does not. TypeEvtCP has the same number as
        /// TypesEvtsDecomptePerso.CongesLegaux, which is an integer, so comparing the two needs a
        /// conversion.
        /// </summary>
        public const string TypeEvtCP = "1";

        /// <summary>
        /// TypeEvtRTT and TypeEvtARTTHrs both hold "2", so a comparison against either constant
        /// matches exactly the same records.
        /// </summary>
        public const string TypeEvtRTT = "2";

        public const string TypeEvtRC = "3";

        public const string TypeEvtARTTJr = "5";

        public const string TypeEvtARTTHrs = "2";

        /// <summary>
        /// "7" is the text form of TypesEvtsDecomptePerso.CongesConv, whose integer value is 7.
        /// </summary>
        public const string TypeEvtCPConv = "7";

        /// <summary>
        /// "4" is the text form of the integer 4 that both TypesEvtsMaintienAuto.Maladie and
        /// TypesEvtsDecomptePerso.Maladie use. Going from this constant to either enum needs a
        /// string-to-int parse.
        /// </summary>
        public const string TypeEvtMaladie = "4";

        /// <summary>
        /// "13" matches CongesAccidentTravailService = 13, which is declared in both
        /// TypesEvtsMaintienAuto and TypesEvtsDecomptePerso.
        /// </summary>
        public const string TypeEvtAT = "13";

        /// <summary>
        /// The four TPT codes in this and the next three constants are consecutive, "17" through
        /// "20".
        /// </summary>
        public const string TypeEvtTPTMaladie = "17";

        public const string TypeEvtTPTAccTravail = "18";

        public const string TypeEvtTPTAccTrajet = "19";

        public const string TypeEvtTPTMaladiePro = "20";

        /// <summary>
        /// TypeEvtRTTForfaitJr and TypeEvtRTTForfaitHrs are "121" and "123". They sit close to
        /// TypeEvtJrsFeriesTvl "120" and TypeEvtAnnulation "125", but none of these four values is
        /// equal to another.
        /// </summary>
        public const string TypeEvtRTTForfaitJr = "121";

        public const string TypeEvtRTTForfaitHrs = "123";

        /// <summary>
        /// Type 120 pour l'evt jours feriés worked ou decalés
        /// </summary>
        public const string TypeEvtJrsFeriesTvl = "120";

        /// <summary>
        /// "31" has no counterpart among the enum members declared below.
        /// </summary>
        public const string TypeEvtPTP = "31";

        /// <summary>
        /// Evt d'annulation de salaire en cours
        /// </summary>
        public const string TypeEvtAnnulation = "125";
        /// <summary>
        /// PE_ID is the only column whose second attribute argument is true, and the idId summary
        /// calls it the primary key. A new record starts at 0, which is also what ToString returns
        /// until a key is set.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("PE_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.EGAL, true, false, 8, 0)]
        private int private_idId = 0;
        /// <summary>
        /// The last attribute argument, 100, is the same length the sLibelle setter cuts text to.
        /// Every string column in this class pairs its last argument with that same limit in its
        /// setter.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("PE_LIBELLE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.EGAL, true, false, 8, 100)]
        private string private_sLibelle = "";
        /// <summary>
        /// This colour column and the next one are still mapped, but the property summaries mark
        /// them as no longer to be used, and neither constructor copies them.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("PE_I_COULEUR_FOND", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.EGAL, true, false, 8, 0)]
        private int private_iNeplusutiliser1 = 0;
        [BRIDATOAttributRubriqueBdd("PE_I_COULEUR_STYLO", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.EGAL, true, false, 8, 0)]
        private int private_iNeplusutiliser2 = 0;
        /// <summary>
        /// Boolean columns pass the text "false" as their third argument, where most numeric
        /// columns pass ACDSQLConst.EGAL. Every bool field also starts as false.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("PE_B_INVISIBLE", false, "false", true, false, 8, 0)]
        private bool private_bInvisible = false;
        [BRIDATOAttributRubriqueBdd("PE_R_JRS_ACQUIS_MOIS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.EGAL, true, false, 8, 0)]
        private double private_rJrsAcquisMois = 0.0;
        [BRIDATOAttributRubriqueBdd("PE_R_TAUX_PROVISION", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.EGAL, true, false, 8, 0)]
        private double private_rTauxProvision = 0.0;
        /// <summary>
        /// The iDecompteJrs summary names the same three choices as the DecompteJour enum, whose
        /// values run from 1 to 3. The initial 0 matches none of them.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("PE_I_DECOMPTE_JRS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.EGAL, true, false, 8, 0)]
        private int private_iDecompteJrs = 0;
        /// <summary>
        /// iMoisCloture starts at 0. If it is read as a Mois value, 0 has no named member, since
        /// Mois runs from 1 to 12.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("PE_I_MOIS_CLOTURE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.EGAL, true, false, 8, 0)]
        private int private_iMoisCloture = 0;
        [BRIDATOAttributRubriqueBdd("PE_B_RAZ_RELIQUAT", false, "false", true, false, 8, 0)]
        private bool private_bRazReliquat = false;
        /// <summary>
        /// Two-character column: the sUnite setter keeps at most the first 2 characters.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("PE_UNITE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.EGAL, true, false, 8, 2)]
        private string private_sUnite = "";
        /// <summary>
        /// Mapped to PE_B_JRS_FERIE, but its property summary marks it as not used, and neither
        /// constructor copies it.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("PE_B_JRS_FERIE", false, "false", true, false, 8, 0)]
        private bool private_bNeplusutiliser3 = false;
        [BRIDATOAttributRubriqueBdd("PE_B_SUBROGATION", false, "false", true, false, 8, 0)]
        private bool private_bSubrogation = false;
        [BRIDATOAttributRubriqueBdd("PE_B_MAINTIEN", false, "false", true, false, 8, 0)]
        private bool private_bMaintien = false;
        /// <summary>
        /// sDecompteAnc and sModeCalculDecompteAbs are limited to 2 characters. That equals the
        /// TailleEnChaineAttribute(2) set on DecompteAnciennete and ModeCalcul.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("PE_DECOMPTE_ANC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.EGAL, true, false, 8, 2)]
        private string private_sDecompteAnc = "";
        [BRIDATOAttributRubriqueBdd("PE_MODE_CALCUL_DECOMPTE_ABS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.EGAL, true, false, 8, 2)]
        private string private_sModeCalculDecompteAbs = "";
        [BRIDATOAttributRubriqueBdd("PE_I_ETAB_PAIEMENTS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.EGAL, true, false, 38, 0)]
        private int private_iEtabPaiements = 0;
        /// <summary>
        /// BQE_ID and ORG_ID carry no PE_ prefix, unlike the event's own columns. They are stored
        /// as plain ints that default to 0.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("BQE_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.EGAL, true, false, 38, 0)]
        private int private_idBqe = 0;
        [BRIDATOAttributRubriqueBdd("ORG_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.EGAL, true, false, 38, 0)]
        private int private_idOrg = 0;
        [BRIDATOAttributRubriqueBdd("PE_NOM_PRENOM_CAISSE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.EGAL, true, false, 38, 80)]
        private string private_sNomPrenomCaisse = "";
        [BRIDATOAttributRubriqueBdd("PE_TELEPHONE_CAISSE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.EGAL, true, false, 38, 20)]
        private string private_sTelephoneCaisse = "";
        [BRIDATOAttributRubriqueBdd("PE_MAIL_CAISSE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.EGAL, true, false, 38, 100)]
        private string private_sMailCaisse = "";
        /// <summary>
        /// The copy constructor carries over the name, telephone and mail fields of the caisse, but
        /// this identifier is copied by neither constructor.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("PE_IDENTIFIANT_CAISSE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.EGAL, true, false, 43, 50)]
        private string private_sIdentifiantCaisse = "";
        [BRIDATOAttributRubriqueBdd("PE_I_TYPE_BRIDATO", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.EGAL, true, false, 43, 0)]
        private int private_iTypeBridato = 0;
        [BRIDATOAttributRubriqueBdd("ET_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.EGAL, true, false, 43, 10)]
        private string private_sEtCode = "";
        [BRIDATOAttributRubriqueBdd("EF_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.EGAL, true, false, 43, 10)]
        private string private_sEfCode = "";
        [BRIDATOAttributRubriqueBdd("PE_B_RENONCE_FRACT", false, "false", true, false, 78, 0)]
        private bool private_bRenonceFract = false;
        [BRIDATOAttributRubriqueBdd("PE_I_DEB_PER_FORFAIT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.EGAL, true, false, 121, 0)]
        private int private_iDebPerForfait = 0;
        /// <summary>
        /// The three rates are the only double? fields and the only ones declared with
        /// ACDSQLConst.NULL and true as fifth argument. They start as null, not 0, so "no rate" and
        /// "rate 0" stay distinct.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("PE_R_TAUX1", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, true, 121, 0)]
        private double? private_rTaux1 = null;
        [BRIDATOAttributRubriqueBdd("PE_R_TAUX2", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, true, 121, 0)]
        private double? private_rTaux2 = null;
        [BRIDATOAttributRubriqueBdd("PE_R_TAUX3", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, true, 121, 0)]
        private double? private_rTaux3 = null;
        /// <summary>
        /// This is the only int column with the text "0" as third argument. 0 is also the value of
        /// ModeAcquisition.Saisissable.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("PE_I_MODE_ACQUISITION", false, "0", true, false, 121, 0)]
        private int private_iModeAcquisition = 0;
        [BRIDATOAttributRubriqueBdd("PE_B_IMPACTE_ABS", false, "false", true, false, 121, 0)]
        private bool private_bImpacteAbs = false;
        [BRIDATOAttributRubriqueBdd("PE_B_IMPACTE_CP", false, "false", true, false, 141, 0)]
        private bool private_bImpacteCp = false;
        /// <summary>
        /// The initial 0 is the value of the first ArrondiDroitAnnuelRTT member.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("PE_I_ARRONDI", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.EGAL, true, false, 141, 0)]
        private int private_iArrondi = 0;
        [BRIDATOAttributRubriqueBdd("PE_B_ACT_PAR_APLD", false, "false", true, false, 144, 0)]
        private bool private_bActParApld = false;
        [BRIDATOAttributRubriqueBdd("PE_R_CPLT_EMPLOYEUR", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.EGAL, true, false, 144, 0)]
        private double private_rCpltEmployeur = 0.0;
        [BRIDATOAttributRubriqueBdd("PE_B_HRES_SUPP_STRUCT", false, "false", true, false, 144, 0)]
        private bool private_bHresSuppStruct = false;
        [BRIDATOAttributRubriqueBdd("PE_B_REINTEG_IND_OC", false, "false", true, false, 144, 0)]
        private bool private_bReintegIndOc = false;
        [BRIDATOAttributRubriqueBdd("PE_B_MAINTIEN_NET_STRICT", false, "false", true, false, 161, 0)]
        private bool private_bMaintienNetStrict = false;
        /// <summary>
        /// ETAB_ID is a plain int defaulting to 0, and it is filled by neither constructor.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("ETAB_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.EGAL, true, false, 183, 0)]
        private int private_idEtab = 0;
        [BRIDATOAttributRubriqueBdd("PE_R_PRORATA_ABSENCE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.EGAL, true, false, 191, 0)]
        private double private_rProrataAbsence = 0.0;
        [BRIDATOAttributRubriqueBdd("PE_B_MAINT_RAPPEL_M_CLOTURE", false, "false", true, false, 208, 0)]
        private bool private_bMaintRappelMCloture = false;
        [BRIDATOAttributRubriqueBdd("PE_B_REG_EQUIVALENCE", false, "false", true, false, 219, 0)]
        private bool private_bRegEquivalence = false;
        [BRIDATOAttributRubriqueBdd("PE_B_IGNORE_JRS_CHOMES_HEBDO", false, "false", true, false, 220, 0)]
        private bool private_bIgnoreJrsChomesHebdo = false;

        /// <summary>
        /// constructeur qui lie la classe à connecteur
        /// </summary>
        public BRIDATOEnrParam_evenement()
        {
        }

        /// <summary>
        /// retourne l'objet de la classe assoc à la classe de l'enr
        /// </summary>
        /// <returns>le type de la classe table qui correspond à cet enregistrement si elle existe ou null</returns>
        public override System.Type getTypeBRIDATOTable()
        {
            // Always returns the same table type, so for this record class the result is never
            // null.
            return typeof(BRIDATOTableParam_evenement);
        }

        /// <summary>
        /// ToString
        /// </summary>
        /// <returns>l'identifiant de l'enregistrement</returns>
        public override string ToString()
        {
            // The key's digits only, with no label: a new record gives "0", and two unsaved
            // records cannot be told apart by this text.
            return this.private_idId.ToString();
        }

        /// <summary>
        /// idId
        /// clé primaire autonegtif - Cle primaire
        /// </summary>
        public int idId
        {
            get { return private_idId; }
            set
            {
                // Assigning the value already held does nothing. Only a real change calls
                // AjouteHistoriqueModification with the backing field name, so setting 0 on a new
                // record records no modification.
                if (value != this.private_idId)
                {
                    this.private_idId = value;
                    this.AjouteHistoriqueModification("private_idId");
                }
            }
        }

        /// <summary>
        /// sLibelle
        /// Libelle de l'evenement
        /// </summary>
        public string sLibelle
        {
            get { return private_sLibelle; }
            set
            {
                // Only this assignment belongs to the if; the braces that follow open an ordinary
                // block that runs every time. Turning null into "" makes null and "" the same
                // value, so setting either on a new record changes nothing and records nothing.
                if (string.IsNullOrEmpty(value)) value = "";
                {
                    // The comparison happens before the cut. A 120-character text whose first 100
                    // characters equal the stored label passes this test, is cut back to those
                    // same 100 characters, and is still recorded as a modification.
                    if (value != this.private_sLibelle)
                    {
                        // value can no longer be null here, so this test only skips the empty
                        // string. A 150-character label keeps characters 0 to 99.
                        if (!string.IsNullOrEmpty(value) && value.Length > 100)
                        {
                            value = value.Substring(0, 100);
                        }
                        this.private_sLibelle = value;
                        this.AjouteHistoriqueModification("private_sLibelle");
                    }
                }
            }
        }

        /// <summary>
        /// iNeplusutiliser1
        /// cOULEUR FOND <strong>----- A NE PLUS UTILISER</strong>
        /// </summary>
        public int iNeplusutiliser1
        {
            get { return private_iNeplusutiliser1; }
            set
            {
                // Ints are compared exactly. Setting 5 over 5 records nothing, while 5 over 0
                // stores 5 and records the change once.
                if (value != this.private_iNeplusutiliser1)
                {
                    this.private_iNeplusutiliser1 = value;
                    this.AjouteHistoriqueModification("private_iNeplusutiliser1");
                }
            }
        }

        /// <summary>
        /// iNeplusutiliser2
        /// Couleur Stylo <strong>--- A NE PLUS UTILISER</strong>
        /// </summary>
        public int iNeplusutiliser2
        {
            get { return private_iNeplusutiliser2; }
            set
            {
                if (value != this.private_iNeplusutiliser2)
                {
                    this.private_iNeplusutiliser2 = value;
                    this.AjouteHistoriqueModification("private_iNeplusutiliser2");
                }
            }
        }

        /// <summary>
        /// bInvisible
        /// Imprime Invisible
        /// </summary>
        public bool bInvisible
        {
            get { return private_bInvisible; }
            set
            {
                // Each flip calls AjouteHistoriqueModification. Setting true and then false again
                // calls it twice, even though the final value equals the starting one.
                if (value != this.private_bInvisible)
                {
                    this.private_bInvisible = value;
                    this.AjouteHistoriqueModification("private_bInvisible");
                }
            }
        }

        /// <summary>
        /// rJrsAcquisMois
        /// jrs Acquis Mois
        /// </summary>
        public double rJrsAcquisMois
        {
            get { return private_rJrsAcquisMois; }
            set
            {
                // The exact != test treats 0.1 + 0.2 as a change from a stored 0.3, because the
                // sum is 0.30000000000000004. NaN always counts as a change, since NaN never
                // equals itself.
                if (value != this.private_rJrsAcquisMois)
                {
                    this.private_rJrsAcquisMois = value;
                    this.AjouteHistoriqueModification("private_rJrsAcquisMois");
                }
            }
        }

        /// <summary>
        /// rTauxProvision
        /// Taux Provision
        /// </summary>
        public double rTauxProvision
        {
            get { return private_rTauxProvision; }
            set
            {
                // Same exact comparison as rJrsAcquisMois: any bit-level difference in the double
                // is stored and recorded, however small.
                if (value != this.private_rTauxProvision)
                {
                    this.private_rTauxProvision = value;
                    this.AjouteHistoriqueModification("private_rTauxProvision");
                }
            }
        }

        /// <summary>
        /// iDecompteJrs
        /// Decompte Jrs Calendaires Ouvrés Ouvrables
        /// </summary>
        public int iDecompteJrs
        {
            get { return private_iDecompteJrs; }
            set
            {
                // No range check is made, so 0 or any value outside DecompteJour's 1 to 3 is
                // stored as given.
                if (value != this.private_iDecompteJrs)
                {
                    this.private_iDecompteJrs = value;
                    this.AjouteHistoriqueModification("private_iDecompteJrs");
                }
            }
        }

        /// <summary>
        /// iMoisCloture
        /// Mois de cloture SP & RTT
        /// </summary>
        public int iMoisCloture
        {
            get { return private_iMoisCloture; }
            set
            {
                // Any int is accepted, including 0 and values above 12. Nothing here limits it to
                // a month number.
                if (value != this.private_iMoisCloture)
                {
                    this.private_iMoisCloture = value;
                    this.AjouteHistoriqueModification("private_iMoisCloture");
                }
            }
        }

        /// <summary>
        /// bRazReliquat
        /// Raz Reliquat
        /// </summary>
        public bool bRazReliquat
        {
            get { return private_bRazReliquat; }
            set
            {
                if (value != this.private_bRazReliquat)
                {
                    this.private_bRazReliquat = value;
                    this.AjouteHistoriqueModification("private_bRazReliquat");
                }
            }
        }

        /// <summary>
        /// sUnite
        /// Unité du compteur jours ou heures
        /// </summary>
        public string sUnite
        {
            get { return private_sUnite; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";
                {
                    if (value != this.private_sUnite)
                    {
                        // A longer unit text keeps only its first 2 characters. Any value whose
                        // first two characters equal the stored one still counts as a change if it
                        // is longer.
                        if (!string.IsNullOrEmpty(value) && value.Length > 2)
                        {
                            value = value.Substring(0, 2);
                        }
                        this.private_sUnite = value;
                        this.AjouteHistoriqueModification("private_sUnite");
                    }
                }
            }
        }

        /// <summary>
        /// bNeplusutiliser3
        /// Jours féries payés contractuel <strong>ne pas utilisé</strong>
        /// </summary>
        public bool bNeplusutiliser3
        {
            get { return private_bNeplusutiliser3; }
            set
            {
                if (value != this.private_bNeplusutiliser3)
                {
                    this.private_bNeplusutiliser3 = value;
                    this.AjouteHistoriqueModification("private_bNeplusutiliser3");
                }
            }
        }

        /// <summary>
        /// bSubrogation
        /// Subrogation
        /// </summary>
        public bool bSubrogation
        {
            get { return private_bSubrogation; }
            set
            {
                if (value != this.private_bSubrogation)
                {
                    this.private_bSubrogation = value;
                    this.AjouteHistoriqueModification("private_bSubrogation");
                }
            }
        }

        /// <summary>
        /// bMaintien
        /// Maintien
        /// </summary>
        public bool bMaintien
        {
            get { return private_bMaintien; }
            set
            {
                if (value != this.private_bMaintien)
                {
                    this.private_bMaintien = value;
                    this.AjouteHistoriqueModification("private_bMaintien");
                }
            }
        }

        /// <summary>
        /// sDecompteAnc
        /// Décompte ancienneté avec indemnité légale ou conventionnelle
        /// </summary>
        public string sDecompteAnc
        {
            get { return private_sDecompteAnc; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";
                {
                    if (value != this.private_sDecompteAnc)
                    {
                        // The 2-character cut fits the TailleEnChaineAttribute(2) on
                        // DecompteAnciennete. A value such as "1" or "2" passes through unchanged.
                        if (!string.IsNullOrEmpty(value) && value.Length > 2)
                        {
                            value = value.Substring(0, 2);
                        }
                        this.private_sDecompteAnc = value;
                        this.AjouteHistoriqueModification("private_sDecompteAnc");
                    }
                }
            }
        }

        /// <summary>
        /// sModeCalculDecompteAbs
        /// Mode de calcul du décompte pour absence en jour
        /// </summary>
        public string sModeCalculDecompteAbs
        {
            get { return private_sModeCalculDecompteAbs; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";
                {
                    if (value != this.private_sModeCalculDecompteAbs)
                    {
                        // Same 2-character cut as sDecompteAnc, fitting the
                        // TailleEnChaineAttribute(2) on ModeCalcul, whose values are 1 and 4.
                        if (!string.IsNullOrEmpty(value) && value.Length > 2)
                        {
                            value = value.Substring(0, 2);
                        }
                        this.private_sModeCalculDecompteAbs = value;
                        this.AjouteHistoriqueModification("private_sModeCalculDecompteAbs");
                    }
                }
            }
        }

        /// <summary>
        /// iEtabPaiements
        /// Etablissement (Etablissement paiement)
        /// </summary>
        public int iEtabPaiements
        {
            get { return private_iEtabPaiements; }
            set
            {
                // Ints referring to other rows are stored as given. Nothing here checks that the
                // referenced row exists.
                if (value != this.private_iEtabPaiements)
                {
                    this.private_iEtabPaiements = value;
                    this.AjouteHistoriqueModification("private_iEtabPaiements");
                }
            }
        }

        /// <summary>
        /// idBqe
        /// banque etab paiement
        /// </summary>
        public int idBqe
        {
            get { return private_idBqe; }
            set
            {
                if (value != this.private_idBqe)
                {
                    this.private_idBqe = value;
                    this.AjouteHistoriqueModification("private_idBqe");
                }
            }
        }

        /// <summary>
        /// idOrg
        /// organisme du salarié en relation avec les régul CP maladie et assurance vieillesse payé par la caisse
        /// </summary>
        public int idOrg
        {
            get { return private_idOrg; }
            set
            {
                if (value != this.private_idOrg)
                {
                    this.private_idOrg = value;
                    this.AjouteHistoriqueModification("private_idOrg");
                }
            }
        }

        /// <summary>
        /// sNomPrenomCaisse
        /// Nom Prénom Caisse
        /// </summary>
        public string sNomPrenomCaisse
        {
            get { return private_sNomPrenomCaisse; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";
                {
                    if (value != this.private_sNomPrenomCaisse)
                    {
                        // Limit 80. An 85-character name keeps its first 80 characters; a null or
                        // empty one is stored as "".
                        if (!string.IsNullOrEmpty(value) && value.Length > 80)
                        {
                            value = value.Substring(0, 80);
                        }
                        this.private_sNomPrenomCaisse = value;
                        this.AjouteHistoriqueModification("private_sNomPrenomCaisse");
                    }
                }
            }
        }

        /// <summary>
        /// sTelephoneCaisse
        /// Téléphone Caisse
        /// </summary>
        public string sTelephoneCaisse
        {
            get { return private_sTelephoneCaisse; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";
                {
                    if (value != this.private_sTelephoneCaisse)
                    {
                        // Limit 20. A 25-character number keeps characters 0 to 19, with no
                        // trimming of spaces or format check.
                        if (!string.IsNullOrEmpty(value) && value.Length > 20)
                        {
                            value = value.Substring(0, 20);
                        }
                        this.private_sTelephoneCaisse = value;
                        this.AjouteHistoriqueModification("private_sTelephoneCaisse");
                    }
                }
            }
        }

        /// <summary>
        /// sMailCaisse
        /// Mail Caisse
        /// </summary>
        public string sMailCaisse
        {
            get { return private_sMailCaisse; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";
                {
                    if (value != this.private_sMailCaisse)
                    {
                        // Limit 100, with no format check. Text longer than 100 characters is cut,
                        // even in the middle of an address.
                        if (!string.IsNullOrEmpty(value) && value.Length > 100)
                        {
                            value = value.Substring(0, 100);
                        }
                        this.private_sMailCaisse = value;
                        this.AjouteHistoriqueModification("private_sMailCaisse");
                    }
                }
            }
        }

        /// <summary>
        /// sIdentifiantCaisse
        /// Identifiant Caisse
        /// </summary>
        public string sIdentifiantCaisse
        {
            get { return private_sIdentifiantCaisse; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";
                {
                    if (value != this.private_sIdentifiantCaisse)
                    {
                        // Limit 50. Neither constructor passes through this setter, so a copied
                        // record keeps "" here until the property is set explicitly.
                        if (!string.IsNullOrEmpty(value) && value.Length > 50)
                        {
                            value = value.Substring(0, 50);
                        }
                        this.private_sIdentifiantCaisse = value;
                        this.AjouteHistoriqueModification("private_sIdentifiantCaisse");
                    }
                }
            }
        }

        /// <summary>
        /// iTypeBridato
        /// Type BRIDATO
        /// </summary>
        public int iTypeBridato
        {
            get { return private_iTypeBridato; }
            set
            {
                // Stored as given; this int is copied by neither constructor.
                if (value != this.private_iTypeBridato)
                {
                    this.private_iTypeBridato = value;
                    this.AjouteHistoriqueModification("private_iTypeBridato");
                }
            }
        }

        /// <summary>
        /// sEtCode
        /// Code 1 GN entre 30 et 35
        /// </summary>
        public string sEtCode
        {
            get { return private_sEtCode; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";
                {
                    if (value != this.private_sEtCode)
                    {
                        // sEtCode and sEfCode share the same 10-character cut.
                        if (!string.IsNullOrEmpty(value) && value.Length > 10)
                        {
                            value = value.Substring(0, 10);
                        }
                        this.private_sEtCode = value;
                        this.AjouteHistoriqueModification("private_sEtCode");
                    }
                }
            }
        }

        /// <summary>
        /// sEfCode
        /// Code 2 GN entre 30 et 35
        /// </summary>
        public string sEfCode
        {
            get { return private_sEfCode; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";
                {
                    if (value != this.private_sEfCode)
                    {
                        if (!string.IsNullOrEmpty(value) && value.Length > 10)
                        {
                            value = value.Substring(0, 10);
                        }
                        this.private_sEfCode = value;
                        this.AjouteHistoriqueModification("private_sEfCode");
                    }
                }
            }
        }

        /// <summary>
        /// bRenonceFract
        /// Renoncement à l’utilisation des fractions d’heures des absences du mois pour le décompte en cas de réduction de l’BRIDATO de +/- 10% rattaché à cet événement
        /// </summary>
        public bool bRenonceFract
        {
            get { return private_bRenonceFract; }
            set
            {
                if (value != this.private_bRenonceFract)
                {
                    this.private_bRenonceFract = value;
                    this.AjouteHistoriqueModification("private_bRenonceFract");
                }
            }
        }

        /// <summary>
        /// iDebPerForfait
        /// Début période de référence du nombre de jours payables par mois et des taux 1,2 et 3 absences Forfait
        /// </summary>
        public int iDebPerForfait
        {
            get { return private_iDebPerForfait; }
            set
            {
                // Stored as given, with no range check on the start period.
                if (value != this.private_iDebPerForfait)
                {
                    this.private_iDebPerForfait = value;
                    this.AjouteHistoriqueModification("private_iDebPerForfait");
                }
            }
        }

        /// <summary>
        /// rTaux1
        /// Taux Mois 1 Absences Forfait
        /// </summary>
        public double? rTaux1
        {
            get { return private_rTaux1; }
            set
            {
                // Lifted comparison on double?: null to null is no change, null to 0.0 or 0.0 to
                // null is a change, and two equal numbers are not.
                if (value != this.private_rTaux1)
                {
                    this.private_rTaux1 = value;
                    this.AjouteHistoriqueModification("private_rTaux1");
                }
            }
        }

        /// <summary>
        /// rTaux2
        /// Taux Mois 2 Absences Forfait
        /// </summary>
        public double? rTaux2
        {
            get { return private_rTaux2; }
            set
            {
                // Same nullable comparison as rTaux1: clearing a stored rate by assigning null is
                // recorded as a change.
                if (value != this.private_rTaux2)
                {
                    this.private_rTaux2 = value;
                    this.AjouteHistoriqueModification("private_rTaux2");
                }
            }
        }

        /// <summary>
        /// rTaux3
        /// Taux Mois 3 Absences Forfait
        /// </summary>
        public double? rTaux3
        {
            get { return private_rTaux3; }
            set
            {
                if (value != this.private_rTaux3)
                {
                    this.private_rTaux3 = value;
                    this.AjouteHistoriqueModification("private_rTaux3");
                }
            }
        }

        /// <summary>
        /// iModeAcquisition
        /// Mode de saisie des jours acquis
        /// </summary>
        public int iModeAcquisition
        {
            get { return private_iModeAcquisition; }
            set
            {
                // Any int is accepted, not only the 0 and 1 that ModeAcquisition names.
                if (value != this.private_iModeAcquisition)
                {
                    this.private_iModeAcquisition = value;
                    this.AjouteHistoriqueModification("private_iModeAcquisition");
                }
            }
        }

        /// <summary>
        /// bImpacteAbs
        /// Impact sur les jours de congé des absences afférentes
        /// </summary>
        public bool bImpacteAbs
        {
            get { return private_bImpacteAbs; }
            set
            {
                if (value != this.private_bImpacteAbs)
                {
                    this.private_bImpacteAbs = value;
                    this.AjouteHistoriqueModification("private_bImpacteAbs");
                }
            }
        }

        /// <summary>
        /// bImpacteCp
        /// Prend en compte les CP en cours
        /// </summary>
        public bool bImpacteCp
        {
            get { return private_bImpacteCp; }
            set
            {
                if (value != this.private_bImpacteCp)
                {
                    this.private_bImpacteCp = value;
                    this.AjouteHistoriqueModification("private_bImpacteCp");
                }
            }
        }

        /// <summary>
        /// iArrondi
        /// Arrondi du droit annuel RTT
        /// </summary>
        public int iArrondi
        {
            get { return private_iArrondi; }
            set
            {
                // Any int is accepted, not only the 0 and 1 declared in ArrondiDroitAnnuelRTT.
                if (value != this.private_iArrondi)
                {
                    this.private_iArrondi = value;
                    this.AjouteHistoriqueModification("private_iArrondi");
                }
            }
        }

        /// <summary>
        /// bActParApld
        /// Activité partielle
        /// </summary>
        public bool bActParApld
        {
            get { return private_bActParApld; }
            set
            {
                if (value != this.private_bActParApld)
                {
                    this.private_bActParApld = value;
                    this.AjouteHistoriqueModification("private_bActParApld");
                }
            }
        }

        /// <summary>
        /// rCpltEmployeur
        /// Montant du complément employeur par heure
        /// </summary>
        public double rCpltEmployeur
        {
            get { return private_rCpltEmployeur; }
            set
            {
                // Exact double comparison, as for the other real columns.
                if (value != this.private_rCpltEmployeur)
                {
                    this.private_rCpltEmployeur = value;
                    this.AjouteHistoriqueModification("private_rCpltEmployeur");
                }
            }
        }

        /// <summary>
        /// bHresSuppStruct
        /// Prise en compte des heures supplémentaires structurelles
        /// </summary>
        public bool bHresSuppStruct
        {
            get { return private_bHresSuppStruct; }
            set
            {
                if (value != this.private_bHresSuppStruct)
                {
                    this.private_bHresSuppStruct = value;
                    this.AjouteHistoriqueModification("private_bHresSuppStruct");
                }
            }
        }

        /// <summary>
        /// bReintegIndOc
        /// réintégration autres indemnités occasionnelles dans assiette IJSS
        /// </summary>
        public bool bReintegIndOc
        {
            get { return private_bReintegIndOc; }
            set
            {
                if (value != this.private_bReintegIndOc)
                {
                    this.private_bReintegIndOc = value;
                    this.AjouteHistoriqueModification("private_bReintegIndOc");
                }
            }
        }

        /// <summary>
        /// bMaintienNetStrict
        /// Maintien net strict
        /// </summary>
        public bool bMaintienNetStrict
        {
            get { return private_bMaintienNetStrict; }
            set
            {
                if (value != this.private_bMaintienNetStrict)
                {
                    this.private_bMaintienNetStrict = value;
                    this.AjouteHistoriqueModification("private_bMaintienNetStrict");
                }
            }
        }

        /// <summary>
        /// idEtab
        /// etablissement du salarié en relation avec les régul CP maladie et assurance vieillesse payé par la caisse
        /// </summary>
        public int idEtab
        {
            get { return private_idEtab; }
            set
            {
                // Stored as given; neither constructor sets it.
                if (value != this.private_idEtab)
                {
                    this.private_idEtab = value;
                    this.AjouteHistoriqueModification("private_idEtab");
                }
            }
        }

        /// <summary>
        /// rProrataAbsence
        /// forfait Prorata Absence
        /// </summary>
        public double rProrataAbsence
        {
            get { return private_rProrataAbsence; }
            set
            {
                // Exact double comparison. Both constructors copy this value, even though its
                // column is declared among the later ones.
                if (value != this.private_rProrataAbsence)
                {
                    this.private_rProrataAbsence = value;
                    this.AjouteHistoriqueModification("private_rProrataAbsence");
                }
            }
        }

        /// <summary>
        /// bMaintRappelMCloture
        /// Intégration maintien en rappel du mois de clôture RTT et en rappel du mois des jours promo
        /// </summary>
        public bool bMaintRappelMCloture
        {
            get { return private_bMaintRappelMCloture; }
            set
            {
                if (value != this.private_bMaintRappelMCloture)
                {
                    this.private_bMaintRappelMCloture = value;
                    this.AjouteHistoriqueModification("private_bMaintRappelMCloture");
                }
            }
        }

        /// <summary>
        /// bRegEquivalence
        /// Régularisation du droit par équivalence d'horaire
        /// </summary>
        public bool bRegEquivalence
        {
            get { return private_bRegEquivalence; }
            set
            {
                if (value != this.private_bRegEquivalence)
                {
                    this.private_bRegEquivalence = value;
                    this.AjouteHistoriqueModification("private_bRegEquivalence");
                }
            }
        }

        /// <summary>
        /// bIgnoreJrsChomesHebdo
        /// Ignorer jrs hebdomadaires si planning int
        /// </summary>
        public bool bIgnoreJrsChomesHebdo
        {
            get { return private_bIgnoreJrsChomesHebdo; }
            set
            {
                // The last mapped flag follows the same rule: one call to
                // AjouteHistoriqueModification per actual change.
                if (value != this.private_bIgnoreJrsChomesHebdo)
                {
                    this.private_bIgnoreJrsChomesHebdo = value;
                    this.AjouteHistoriqueModification("private_bIgnoreJrsChomesHebdo");
                }
            }
        }

        #region Constructeurs initialisation par objet
        /// <summary>
        /// Constructeur d'un enregistrement de la table PARAM_EVENEMENT à partir d'un enregistrement d'évènement prédéfini
        /// </summary>
        /// <param name="enr">
        /// Enregistrement d'un evenement défini par défaut
        /// </param>
        public BRIDATOEnrParam_evenement(BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrParam_evenement enr)
            : base()
        {
            // idId is set to 0 rather than taken from the predefined event, so the new record gets
            // no key from it. Since the field already holds 0, this call records nothing.
            this.idId = 0;
            // Each value goes through its setter, so strings are normalised and cut, and only
            // values that differ from the field defaults reach AjouteHistoriqueModification. For
            // example, a predefined event with label "Maladie" and bInvisible false records the
            // label only.
            this.sLibelle = enr.sLibelle;
            this.bInvisible = enr.bInvisible;
            this.rJrsAcquisMois = enr.rJrsAcquisMois;
            this.rTauxProvision = enr.rTauxProvision;
            this.iDecompteJrs = enr.iDecompteJrs;
            this.iMoisCloture = enr.iMoisCloture;
            this.bRazReliquat = enr.bRazReliquat;
            // Through the setter, a unit longer than 2 characters in the predefined event arrives
            // cut to its first 2.
            this.sUnite = enr.sUnite;
            this.bSubrogation = enr.bSubrogation;
            this.bMaintien = enr.bMaintien;
            this.sDecompteAnc = enr.sDecompteAnc;
            this.sModeCalculDecompteAbs = enr.sModeCalculDecompteAbs;
            this.sEtCode = enr.sEtCode;
            this.sEfCode = enr.sEfCode;
            this.bRenonceFract = enr.bRenonceFract;
            // This is the last value taken from the predefined event. Payment establishment, bank,
            // organism and caisse fields stay at their defaults in a record built this way.
            this.rProrataAbsence = enr.rProrataAbsence;
        }
        #endregion

        #region Constructeurs par copie
        /// <summary>
        /// Constructeur par copie d'un enregistrement de la table Param_evenement à partir d'un enregistrement existant
        /// </summary>
        /// <param name="enr">
        /// enregistrement from the source
        /// </param>
        public BRIDATOEnrParam_evenement(BRIDATOEnrParam_evenement enr)
            : base()
        {
            // Unlike the constructor from a predefined event, this keeps the source identifier, so
            // the copy points at the same PARAM_EVENEMENT row. It also copies the payment
            // establishment, bank, organism and fund contact fields. Any field not assigned here,
            // such as the forfait rates, iTypeBridato, idEtab, iArrondi and the later flags,
            // keeps its field initialiser default on the copy.
            this.idId = enr.idId;
            // Values set through the setters are re-checked, so strings already within their
            // limits pass through unchanged. Values equal to the defaults record nothing on the
            // copy.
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
            this.sEtCode = enr.sEtCode;
            this.sEfCode = enr.sEfCode;
            this.bRenonceFract = enr.bRenonceFract;
            this.iEtabPaiements = enr.iEtabPaiements;
            this.idBqe = enr.idBqe;
            this.idOrg = enr.idOrg;
            this.sNomPrenomCaisse = enr.sNomPrenomCaisse;
            this.sTelephoneCaisse = enr.sTelephoneCaisse;
            this.sMailCaisse = enr.sMailCaisse;
            this.rProrataAbsence = enr.rProrataAbsence;
        }
        #endregion

        #region Enumérations
        /// <summary>
        /// Liste des modes de décompte de l'ancienneté
        /// </summary>
        [TailleEnChaineAttribute(2)]
        public enum DecompteAnciennete
        {
            /// <summary>
            /// Légal
            /// </summary>
            [Description("Légal")]
            Legal = 1,

            /// <summary>
            /// Legal is 1 and Conventionnel is 2. With no member at 0, a default-initialised
            /// DecompteAnciennete holds an unnamed value.
            /// </summary>
            [Description("Conventionnel")]
            Conventionnel = 2,
        }

        /// <summary>
        /// Liste des arrondis du droit annuel RTT
        /// </summary>
        [TailleEnChaineAttribute(1)]
        public enum ArrondiDroitAnnuelRTT
        {
            /// <summary>
            /// The value-0 member carries the label for rounding up to the next whole number. This
            /// 0 is also the initial value of the iArrondi field.
            /// </summary>
            [Description("A l'entier supérieur")]
            AnneeCivile = 0,

            /// <summary>
            /// The value-1 member carries the label for rounding to the nearest whole number. It is
            /// the only other member.
            /// </summary>
            [Description("A l'entier le plus proche")]
            MoisClotureCP = 1,
        }

        /// <summary>
        /// Liste des logiques de décompte des jours
        /// </summary>
        [TailleEnChaineAttribute(1)]
        public enum DecompteJour
        {
            /// <summary>
            /// The three day-counting modes run from 1 to 3, in the same order as they are named in
            /// the iDecompteJrs summary.
            /// </summary>
            [Description("Calendaire")]
            Calendaire = 1,

            [Description("Ouvrable")]
            Ouvrable = 2,

            [Description("Ouvré")]
            Ouvre = 3,
        }

        /// <summary>
        /// Liste des types d'événements maintien automatique possibles SAGA 198417
        /// </summary>
        [TailleEnChaineAttribute(1)]
        public enum TypesEvtsMaintienAuto
        {
            /// <summary>
            /// Values are not contiguous: 4, 9, 11, 12 and 13. Maladie's 4 matches the text of
            /// TypeEvtMaladie.
            /// </summary>
            [Description("Maladie")]
            Maladie = 4,

            [Description("Maternité")]
            Maternite = 9,

            /// <summary>
            /// Values 11 to 13 also appear in TypesEvtsDecomptePerso under slightly different
            /// member names, so converting between the two enums works by value, not by name.
            /// </summary>
            [Description("Congé suite à un accident de trajet")]
            CongesAccidentTrajet = 11,

            [Description("Congé suite à maladie professionnelle")]
            CongesMaladiePro = 12,

            [Description("Congé suite à accident de travail ou de service")]
            CongesAccidentTravailService = 13,
        }

        /// <summary>
        /// Liste des modes de calcul
        /// </summary>
        [TailleEnChaineAttribute(2)]
        public enum ModeCalcul
        {
            /// <summary>
            /// The Description gives the formula: base salary times actual absence hours, divided
            /// by actual hours in the month. For example, 2000 × 7 / 151.67 gives about 92.31.
            /// </summary>
            [Description("Décompte absence en heures réelles (salaire de base*heures d’abs réelles) / heures réelles du mois")]
            HrsReelles = 1,

            /// <summary>
            /// Value 4, which leaves 2 and 3 unnamed. Per its Description, the numerator is the
            /// same, but the divisor is the month's average hours instead of its actual hours.
            /// </summary>
            [Description("Décompte absence en heures moyennes du mois (salaire de base*heures d’abs réelles) / heures moyennes du mois")]
            HrsMoyennes = 4,
        }

        /// <summary>
        /// Liste des types d'événements utilisables dans la liste des événements personnalisés de la DSN mois SAGA 215895
        /// </summary>
        [TailleEnChaineAttribute(1)]
        public enum TypesEvtsDecomptePerso
        {
            /// <summary>
            /// Members are declared out of numeric order. Enum.GetValues returns them sorted by
            /// value (1, 4, 7, 9, 10, ...), not in the order written here.
            /// </summary>
            [Description("Congés et Repos Légaux")]
            CongesLegaux = 1,

            [Description("Congés payés conventionnels")]
            CongesConv = 7,

            [Description("Paternité / acceuil enfant")]
            Paternite = 10,

            /// <summary>
            /// 11, 12 and 13 have the same values as the matching members of TypesEvtsMaintienAuto.
            /// </summary>
            [Description("Congé suit à un accident de trajet")]
            CongesAccidentTrajet = 11,

            /// <summary>
            /// Deuil d'enfant enrichissement besoin Fonction Publique
            /// </summary>
            [Description("Deuil d'enfant")]
            DeuilEnfant = 119,

            [Description("Congé suite à maladie professionnelle")]
            CongeMaladieProfessionnelle = 12,

            [Description("Congé suite à accident de travail ou de service")]
            CongesAccidentTravailService = 13,

            [Description("Femme enceinte dispensée de travail")]
            FemmeEnceinte = 14,

            [Description("Adoption")]
            Adoption = 16,

            [Description("Maladie")]
            Maladie = 4,

            [Description("Maternité")]
            Maternite = 9,

            /// <summary>
            /// Contrat suspendu pour expatriation - evt hors contrat
            /// </summary>
            [Description("Contrat suspendu pour expatriation")]
            ContratSuspendu = 124,

            /// <summary>
            /// Préavis non effectué et payé - evt hors contrat
            /// </summary>
            [Description("Préavis non effectué et payé")]
            PreavisNonEffecteEtPaye = 126,

            /// <summary>
            /// Values 22 to 24 are consecutive; the next member jumps to 26.
            /// </summary>
            [Description("Abs. Injustifiée")]
            AbsInjustifiee = 22,

            [Description("Absence autorisée non rémunérée")]
            AbsenceNonRemuneree = 23,

            [Description("Retard - Absence Planning")]
            RetardAbsencePlanning = 24,

            [Description("Mobilité volontaire sécurisée")]
            MobiliteVolontaireSecurisee = 26,

            /// <summary>
            /// ActivePartielle = 27 shares its label with the bActParApld property summary.
            /// </summary>
            [Description("Activité partielle")]
            ActivePartielle = 27,

            [Description("Détention provisoire")]
            DetentionProvisoire = 29,

            [Description("Inaptitude temporaire liée à la grossesse")]
            InaptitudeTemporaireLieeALaGrossesse = 35,

            [Description("Congé Présence Parentale")]
            CongePresenceParentale = 43,

            [Description("Congé de candidat parlementaire ou élu à un mandat local")]
            CongeCandidatParlementaire = 46,

            [Description("Congé de formation de cadres et d'animateurs pour la jeunesse")]
            CongeFormationCadre = 47,

            [Description("Congé de formation pour les salariés de moins de 25 ans")]
            CongeFormationSalarieMoins25Ans = 48,

            [Description("Congé de mobilité")]
            CongeMobilite = 50,

            [Description("Congé de solidarité familiale")]
            CongeSolidariteFamiliale = 54,

            [Description("Congé de solidarité internationale")]
            CongeSolidariteInternationale = 55,

            [Description("Congé d'enseignement ou de recherche")]
            CongeEnseignementOuRecherche = 56,

            [Description("Congé mutualiste de formation")]
            CongeMutualisteFormation = 57,

            [Description("Congé Parental Education")]
            CongeParentalEducation = 58,

            [Description("Congé pour acquisition de la nationalité")]
            CongeAcquisitionNationalite = 59,

            [Description("Congé pour catastrophe naturelle")]
            CongeCatastropheNaturelle = 60,

            [Description("Congé pour création ou reprise d'entreprise")]
            CongeCreationEntreprise = 61,

            [Description("Congé pour enfant malade")]
            CongeEnfantMalade = 62,

            [Description("Congé Sabbatique")]
            CongeSabbatique = 64,

            [Description("Congés de proche aidant")]
            CongeProcheAidant = 67,

            [Description("Congé pour mandat parlementaire")]
            CongeMandatParlementaire = 68,

            [Description("Congé sans solde cotisé")]
            CongeSansSoldeCotise = 69,
        }

        /// <summary>
        /// Liste des modes d'acquisition
        /// </summary>
        [TailleEnChaineAttribute(1)]
        public enum ModeAcquisition
        {
            /// <summary>
            /// 0 is the initial value of iModeAcquisition and the value named in its column's third
            /// argument.
            /// </summary>
            [Description("Saisissable")]
            Saisissable = 0,

            [Description("Non saisissable")]
            NonSaisissable = 1,
        }

        /// <summary>
        /// Liste des types de changement de mois de cloture RTT
        /// </summary>
        [TailleEnChaineAttribute(1)]
        public enum MoisClotureRTTRC
        {
            /// <summary>
            /// Two choices, 1 and 2. No member is 0.
            /// </summary>
            [Description("Année civile")]
            AnneeCivile = 1,

            [Description("Mois de clôture CP")]
            MoisClotureCP = 2,
        }

        /// <summary>
        /// Liste des mois
        /// </summary>
        [TailleEnChaineAttribute(1)]
        public enum Mois
        {
            /// <summary>
            /// Months follow calendar numbering from 1 to 12, so (Mois)12 is Decembre. 0 and 13 can
            /// still be cast, but Enum.IsDefined returns false for them.
            /// </summary>
            [Description("Janvier")]
            Janvier = 1,

            [Description("Février")]
            Fevrier = 2,

            [Description("Mars")]
            Mars = 3,

            [Description("Avril")]
            Avril = 4,

            [Description("Mai")]
            Mai = 5,

            [Description("Juin")]
            Juin = 6,

            [Description("Juillet")]
            Juillet = 7,

            [Description("Aout")]
            Aout = 8,

            [Description("Septembre")]
            Septembre = 9,

            [Description("Octobre")]
            Octobre = 10,

            [Description("Novembre")]
            Novembre = 11,

            [Description("Décembre")]
            Decembre = 12,
        }
        #endregion
    };
}
