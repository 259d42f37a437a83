/*
 * Holds one row of the HORAIRE table as a record object whose private fields are tied to columns
 * by attributes and exposed through properties. Every setter first compares the new value with the
 * stored one, and only on a real change assigns it and calls AjouteHistoriqueModification with the
 * backing field's name. Text setters also turn null into an empty string and cut the value to the
 * column size declared on its field. getTypeBRIDATOTable links the record to its table class. Two
 * nested enums give labelled integer choices whose values line up with the defaults of the
 * HOR_I_TYPE and HOR_I_TYPE_SAISIE_HEURES_LIBRES columns.
 */
using Bridato.UtilsDivers;
using System.Runtime.Serialization.Formatters.Binary;
using static System.Collections.Specialized.BitVector32;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System;
using BRIDATO.SQL;
using System.Security.Principal;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    /// <summary>
    /// Each private field below is bound to a HORAIRE column by its attribute, which gives the
    /// column name, the primary-key flag, the default and, for text, the size that the matching
    /// setter enforces.
    /// </summary>
    [BRIDATOAttributTableBdd("HORAIRE", bCreateSiAbsente: false, bEffaceA_La_Suppression: false)]
    public class BRIDATOEnrHoraire : BRIDATOEnr
    {
        /// <summary>
        /// HOR_ID is the only primary-key column of this record, and ToString returns its value.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("HOR_ID", bCleDePrimaire: true, sValeurDefaut: BRIDATOAttributRubriqueBdd.ACDSQLConst.VALEUR_DEFAUT_NON_INITIALIZE, true, false, idColonne: 195, iTailleCaractère: 0)]
        private int private_idId = default(int);

        [BRIDATOAttributRubriqueBdd("HOR_B_DEFAUT", bCleDePrimaire: false, sValeurDefaut: "false", true, false, idColonne: 195, iTailleCaractère: 0)]
        private bool private_bDefaut = default(bool);

        [BRIDATOAttributRubriqueBdd("HOR_R_DUREE_RTT", bCleDePrimaire: false, sValeurDefaut: "0", true, false, idColonne: 195, iTailleCaractère: 0)]
        private double private_rDureeRtt = default(double);

        [BRIDATOAttributRubriqueBdd("HOR_R_COEFF", bCleDePrimaire: false, sValeurDefaut: BRIDATOAttributRubriqueBdd.ACDSQLConst.VALEUR_DEFAUT_NON_INITIALIZE, true, false, idColonne: 195, iTailleCaractère: 0)]
        private double private_rCoeff = default(double);

        [BRIDATOAttributRubriqueBdd("HOR_R_HEURES", bCleDePrimaire: false, sValeurDefaut: BRIDATOAttributRubriqueBdd.ACDSQLConst.VALEUR_DEFAUT_NON_INITIALIZE, true, false, idColonne: 195, iTailleCaractère: 0)]
        private double private_rHeures = default(double);

        /// <summary>
        /// The two nullable columns use the NULL default, and they are the only fields here whose
        /// second positional flag is true.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("HOR_R_HEURES_NORM_SAISIES", bCleDePrimaire: false, sValeurDefaut: BRIDATOAttributRubriqueBdd.ACDSQLConst.VALEUR_DEFAUT_NULL, true, true, idColonne: 212, iTailleCaractère: 0)]
        private double? private_rHeuresNormSaisies = default(double?);

        [BRIDATOAttributRubriqueBdd("HOR_R_HEURES_SUP_SAISIES", bCleDePrimaire: false, sValeurDefaut: BRIDATOAttributRubriqueBdd.ACDSQLConst.VALEUR_DEFAUT_NULL, true, true, idColonne: 212, iTailleCaractère: 0)]
        private double? private_rHeuresSupSaisies = default(double?);

        [BRIDATOAttributRubriqueBdd("HOR_I_TYPE", bCleDePrimaire: false, sValeurDefaut: "0", true, false, idColonne: 212, iTailleCaractère: 0)]
        private int private_iType = default(int);

        /// <summary>
        /// The column default of 1 equals the value of SaisieMensuel, the first member of
        /// TypeSaisieHeuresLibres.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("HOR_I_TYPE_SAISIE_HEURES_LIBRES", bCleDePrimaire: false, sValeurDefaut: "1", true, false, idColonne: 214, iTailleCaractère: 0)]
        private int private_iTypeSaisieHeuresLibres = default(int);

        /// <summary>
        /// The size of 50 declared here is the length to which the sLibelle setter truncates.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("HOR_LIBELLE", bCleDePrimaire: false, sValeurDefaut: BRIDATOAttributRubriqueBdd.ACDSQLConst.VALEUR_DEFAUT_NON_INITIALIZE, true, false, idColonne: 195, iTailleCaractère: 50)]
        private string private_sLibelle = "";

        [BRIDATOAttributRubriqueBdd("HOR_MODALITE", bCleDePrimaire: false, sValeurDefaut: "10", true, false, idColonne: 195, iTailleCaractère: 2)]
        private string private_sModalite = "";

        [BRIDATOAttributRubriqueBdd("HOR_UNITE_MESURE", bCleDePrimaire: false, sValeurDefaut: BRIDATOAttributRubriqueBdd.ACDSQLConst.VALEUR_DEFAUT_NON_INITIALIZE, true, false, idColonne: 195, iTailleCaractère: 2)]
        private string private_sUniteMesure = "";

        public BRIDATOEnrHoraire() : base()
        {
        }

        /// <summary>
        /// Returns the table class that loads and saves this record type, which ties the record to
        /// BRIDATOTableHoraire.
        /// </summary>
        public override System.Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableHoraire);
        }

        /// <summary>
        /// Gives the primary key as text, so a record with idId 42 prints as "42".
        /// </summary>
        public override string ToString()
        {
            return this.private_idId.ToString();
        }


        /// <summary>
        /// The setter only assigns and records a change when the new key differs, so assigning the
        /// current value leaves the change history untouched.
        /// </summary>
        public int idId
        {
            get { return this.private_idId; }
            set
            {
                if (value != this.private_idId)
                {
                    this.private_idId = value;
                    AjouteHistoriqueModification("private_idId");
                }
            }
        }


        public string sLibelle
        {
            get { return this.private_sLibelle; }
            set
            {
                // Null and empty input are both stored as an empty string, so the field is never
                // null, and assigning null over an empty label records no change.
                if (string.IsNullOrEmpty(value)) { value = ""; }

                if (value != this.private_sLibelle)
                {
                    // The comparison runs before truncation; a 60-character label is stored as its
                    // first 50 characters.
                    if (!string.IsNullOrEmpty(value) && value.Length > 50) { value = value.Substring(0, 50); }

                    this.private_sLibelle = value;
                    AjouteHistoriqueModification("private_sLibelle");
                }
            }
        }

        public string sModalite
        {
            get { return this.private_sModalite; }
            set
            {
                if (string.IsNullOrEmpty(value)) { value = ""; }

                if (value != this.private_sModalite)
                {
                    // HOR_MODALITE is declared with size 2, so "123" is stored as "12".
                    if (!string.IsNullOrEmpty(value) && value.Length > 2) { value = value.Substring(0, 2); }

                    this.private_sModalite = value;
                    AjouteHistoriqueModification("private_sModalite");
                }
            }
        }

        public string sUniteMesure
        {
            get { return this.private_sUniteMesure; }
            set
            {
                if (string.IsNullOrEmpty(value)) { value = ""; }

                if (value != this.private_sUniteMesure)
                {
                    // HOR_UNITE_MESURE is declared with size 2, so input longer than two
                    // characters keeps only its first two.
                    if (!string.IsNullOrEmpty(value) && value.Length > 2) { value = value.Substring(0, 2); }

                    this.private_sUniteMesure = value;
                    AjouteHistoriqueModification("private_sUniteMesure");
                }
            }
        }


        public bool bDefaut
        {
            get { return this.private_bDefaut; }
            set
            {
                if (value != this.private_bDefaut)
                {
                    this.private_bDefaut = value;
                    AjouteHistoriqueModification("private_bDefaut");
                }
            }
        }


        /// <summary>
        /// The double setters use the != operator, so assigning NaN always counts as a change,
        /// because NaN never compares equal to itself.
        /// </summary>
        public double rDureeRtt
        {
            get { return this.private_rDureeRtt; }
            set
            {
                if (value != this.private_rDureeRtt)
                {
                    this.private_rDureeRtt = value;
                    AjouteHistoriqueModification("private_rDureeRtt");
                }
            }
        }


        public double rCoeff
        {
            get { return this.private_rCoeff; }
            set
            {
                if (value != this.private_rCoeff)
                {
                    this.private_rCoeff = value;
                    AjouteHistoriqueModification("private_rCoeff");
                }
            }
        }


        public double rHeures
        {
            get { return this.private_rHeures; }
            set
            {
                if (value != this.private_rHeures)
                {
                    this.private_rHeures = value;
                    AjouteHistoriqueModification("private_rHeures");
                }
            }
        }


        /// <summary>
        /// With nullable doubles, null compared to null counts as equal and records nothing, while
        /// null compared to 0 counts as a change.
        /// </summary>
        public double? rHeuresNormSaisies
        {
            get { return this.private_rHeuresNormSaisies; }
            set
            {
                if (value != this.private_rHeuresNormSaisies)
                {
                    this.private_rHeuresNormSaisies = value;
                    AjouteHistoriqueModification("private_rHeuresNormSaisies");
                }
            }
        }


        public double? rHeuresSupSaisies
        {
            get { return this.private_rHeuresSupSaisies; }
            set
            {
                if (value != this.private_rHeuresSupSaisies)
                {
                    this.private_rHeuresSupSaisies = value;
                    AjouteHistoriqueModification("private_rHeuresSupSaisies");
                }
            }
        }


        public int iType
        {
            get { return this.private_iType; }
            set
            {
                if (value != this.private_iType)
                {
                    this.private_iType = value;
                    AjouteHistoriqueModification("private_iType");
                }
            }
        }


        public int iTypeSaisieHeuresLibres
        {
            get { return this.private_iTypeSaisieHeuresLibres; }
            set
            {
                if (value != this.private_iTypeSaisieHeuresLibres)
                {
                    this.private_iTypeSaisieHeuresLibres = value;
                    AjouteHistoriqueModification("private_iTypeSaisieHeuresLibres");
                }
            }
        }


        /// <summary>
        /// Values run from 0 to 2, and the HOR_I_TYPE column default of 0 equals HorairesEtab.
        /// </summary>
        [TailleEnChaine(1)]
        public enum TypeChoixHoraire : int
        {
            [Description("Horaires établissement")]
            HorairesEtab = 0,
            [Description("Personnaliser")]
            HorairesPerso = 1,
            [Description("Saisir les heures")]
            SaisirHeures = 2
        }

        /// <summary>
        /// This enum starts at 1 and has no member with the value 0.
        /// </summary>
        [TailleEnChaine(1)]
        public enum TypeSaisieHeuresLibres : int
        {
            [Description("Saisie mensuelle")]
            SaisieMensuel = 1,
            [Description("Saisie hebdomadaire")]
            SaisieHebdo = 2
        }
    }
}
