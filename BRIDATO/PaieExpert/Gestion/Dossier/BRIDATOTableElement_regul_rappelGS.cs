/*
 * Maps the ELEMENT_REGUL_RAPPEL table to record objects and provides typed read and delete
 * operations on it. The table class reads through its BRIDATOTable base and returns the base's
 * loaded records sorted by idId, so each read replaces what the instance had loaded before.
 * Lookups by key list build an IN condition on ERR_ID or RRP_ID. Deletion by RRP_ID first fetches
 * the matches through a cached separate instance and then deletes them as records. The record
 * class holds one row: two integer keys, a label, nullable type, mode, amount, base and rate
 * fields, two short codes and a flag. Each setter stores a value only when it differs from the
 * current one and then reports the field name to AjouteHistoriqueModification.
 */
using BRIDATO.SQL;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    //------------------------------------------------------------------------
    /// <summary>Gère une table ELEMENT_REGUL_RAPPEL de la BDD</summary>
    //------------------------------------------------------------------------
    class BRIDATOTableElement_regul_rappel : BRIDATOTable<BRIDATOEnrElement_regul_rappel>
    {
        #region --------------------------------------------------Constantes
        /// <summary>
        /// ERR_ID is the primary-key column passed to SQLMaximum in MaxClePrimaire; the other
        /// constants repeat the column names from the record class attributes.
        /// </summary>
        private const string ERR_ID = "ERR_ID";
        private const string RRP_ID = "RRP_ID";
        private const string ERR_LIBELLE = "ERR_LIBELLE";
        private const string ERR_I_TYPE = "ERR_I_TYPE";
        private const string ERR_I_MODE_CALCUL = "ERR_I_MODE_CALCUL";
        private const string ERR_R_MONTANT = "ERR_R_MONTANT";
        private const string ERR_R_BASE = "ERR_R_BASE";
        private const string ERR_R_TAUX = "ERR_R_TAUX";
        private const string ERR_TYPE_PRIME = "ERR_TYPE_PRIME";
        private const string ERR_TYPE_REVENU_BRUT = "ERR_TYPE_REVENU_BRUT";
        private const string ERR_B_NON_IMPOSABLE = "ERR_B_NON_IMPOSABLE";
        #endregion
        #region --------------------------------------------------Variables locales
        /// <summary>Espace de stockage interne pour les fonction internes</summary>
        private BRIDATOTableElement_regul_rappel tableInterne = null;
        #endregion
        /// <summary>Constructeur de la classe d'accès à la BDD</summary>
        /// <param name="bddcnx">Variable de connexion</param>
        public BRIDATOTableElement_regul_rappel(BRIDATOBddCnx bddcnx) : base( bddcnx, false )
        {
           
        }

        /// <summary>Constructeur de la classe d'accès à la BDD</summary> 
        /// <param name="bddcnx">Variable de connexion</param>
        /// <param name="barchive">TRUE si on gère une table d'archive</param>
        internal BRIDATOTableElement_regul_rappel(BRIDATOBddCnx bddcnx, bool barchive = false)
            : base( bddcnx, barchive )
        {
        }

        /// <summary>
        /// Gives the base class the record type to build; the record class points back to this
        /// table through getTypeBRIDATOTable.
        /// </summary>
        protected override Type getTypeEnregistrement()
        {
            return typeof( BRIDATOEnrElement_regul_rappel );
        }
        #region -------------------- Fonction de recherche dans la base
        /// <summary>Tous les enregistrements. </summary>
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public BRIDATOEnrElement_regul_rappel[] enregistrements
        {
            get
            {
                // Each read makes a new array from the base's current records, sorted by idId
                // ascending, whatever order the last query used.
                return base.enregistrements.OrderBy(enr => enr.idId).ToArray();
            }
        }

        /// <summary>
        /// Forwards to the base select and returns only its int result; the records have to be read
        /// from the instance afterwards.
        /// </summary>
        [Obsolete( "Utiliser la méthode RecupererParFiltre" )]
        public new int SQLSelectEnregistrements( BRIDATOEnrElement_regul_rappel[] enrsFiltre, string psOrderBy = "", string psLimit = "" )
        {
            return base.SQLSelectEnregistrements( enrsFiltre, psOrderBy, psLimit );
        }
        /// <summary>
        /// Loads every row into the base without returning them; RecupererTous does the same and
        /// also returns the sorted records.
        /// </summary>
        [Obsolete( "Utiliser la méthode RecupererTous" )]
        public new void recupAll()
        {
            base.recupAll();
        }
        public BRIDATOEnrElement_regul_rappel[] RecupererTous()
        {
            // The full load replaces the loaded set before the sorted copy is taken.
            base.recupAll();
            return enregistrements;
        }

        /// <summary>
        /// With no arguments the params array is empty, so the result is an empty array and no
        /// query runs.
        /// </summary>
        public BRIDATOEnrElement_regul_rappel[] RecupererParFiltre( params BRIDATOEnrElement_regul_rappel[] enrsFiltre )
        {
            return RecupererParFiltre( enrsFiltre, string.Empty, string.Empty );
        }
        public BRIDATOEnrElement_regul_rappel[] RecupererParFiltre( IEnumerable<BRIDATOEnrElement_regul_rappel> enrsFiltre, string psOrderBy, string psLimit = "" )
        {
            // A null or empty filter returns an empty array and leaves the records already loaded
            // untouched, because no select is issued.
            if( enrsFiltre == null || !enrsFiltre.Any() )
                return new BRIDATOEnrElement_regul_rappel[0];
            // The base's return value is discarded; the result comes from the sorted property read
            // just after.
            base.SQLSelectEnregistrements( enrsFiltre.ToArray(), psOrderBy, psLimit );
            return enregistrements ?? new BRIDATOEnrElement_regul_rappel[0];
        }

        /// <param name="condition">Condition sans Where.</param> 
        public BRIDATOEnrElement_regul_rappel[] RecupererParCondition( string condition )
        {
            // The condition is used as given, with empty ORDER BY and LIMIT, and the result
            // replaces the loaded set.
            base.SQLSelectEnregistrements( condition, "", "" );
            return enregistrements;
        }

        /// <summary>Recuperer les enregistrements par liste de cles primaires</summary> 
        public BRIDATOEnrElement_regul_rappel[] RecupererParListeCles( IEnumerable<int> cles )
        {
            // Returning early on an empty list also ensures the string built below is not empty
            // when Substring(1) runs on it.
            if( cles == null || !cles.Any() )
                return new BRIDATOEnrElement_regul_rappel[0];
            string stringie = "";
            foreach( int elem in cles )
            {
                // Every key is appended after a comma; keys {3, 9, 12} give ",3,9,12".
                stringie = stringie + "," + elem;
            }
            // Removing the first character leaves "3,9,12", giving the condition (TABLE.ERR_ID IN
            // (3,9,12)), where TABLE is the name returned by getNomTable.
            return RecupererParCondition( "(" + getNomTable() + ".ERR_ID IN (" + stringie.Substring( 1 ) + "))" );
        }
        /// <summary>Recuperer les enregistrements par liste de cles externe</summary> 
        public BRIDATOEnrElement_regul_rappel[] RecupererParRegul_rappel_paies( IEnumerable<int> cles )
        {
            if( cles == null || !cles.Any() )
                return new BRIDATOEnrElement_regul_rappel[0];
            string stringie = "";
            foreach( int elem in cles )
            {
                stringie = stringie + "," + elem;
            }
            // Same construction as the primary-key lookup, but matched against the RRP_ID column.
            return RecupererParCondition( "(" + getNomTable() + ".RRP_ID IN (" + stringie.Substring( 1 ) + "))" );
        }
        /// <summary>Recuperer les enregistrements par liste de cles externe</summary> 
        public BRIDATOEnrElement_regul_rappel[] RecupererParRegul_rappel_paie( Int32 cle )
        {
            // A single key is wrapped in a one-element array and handled by the list version.
            return RecupererParRegul_rappel_paies( new int[] { cle } );
        }
        #endregion
        #region -------------------- suppression par clé externe

        public bool DeleteEnregistrementsParRegul_rappel_paies( IEnumerable<Int32> cles )
        {
            // A null or empty list returns true with nothing deleted.
            if( cles == null || !cles.Any() )
                return true;
            List<BRIDATOEnrElement_regul_rappel> enrs = new List<BRIDATOEnrElement_regul_rappel>( cles.Count() );
            foreach( var elem in cles )
            {
                // Each filter record sets only idRrp; all the filter records are sent together in
                // one RecupererParFiltre call.
                BRIDATOEnrElement_regul_rappel enrsupp = new BRIDATOEnrElement_regul_rappel();
                enrsupp.idRrp = elem;
                enrs.Add( enrsupp );
            }
            // The lookup uses the separate internal instance, so this instance's loaded records
            // are not replaced by the select.
            BRIDATOEnrElement_regul_rappel[] enregistrementss = GetTableInterne().RecupererParFiltre( enrs.ToArray() );
            // No match counts as success without calling the delete.
            if( enregistrementss.Length == 0 )
                return true;
            // Goes through the array override below, which returns true for an empty array and
            // otherwise calls the base delete.
            return DeleteEnregistrements( enregistrementss );
        }
        public bool DeleteEnregistrementsParRegul_rappel_paie( Int32 cle )
        {
            return DeleteEnregistrementsParRegul_rappel_paies( new int[] { cle } );
        }
        /// <summary> A partir d'un "vrai" table </summary>
        private BRIDATOTableElement_regul_rappel GetTableInterne()
        {
            // Built lazily and rebuilt when its connection differs from this instance's cnx;
            // because it comes from the one-argument constructor it is always a non-archive table.
            if( tableInterne == null || tableInterne.cnx != cnx )
                tableInterne = new BRIDATOTableElement_regul_rappel( cnx );
            return tableInterne;
        }
        #endregion
        #region -------------------- Delete
        public override bool DeleteEnregistrement( BRIDATOEnrElement_regul_rappel enregistrement )
        {
            // A null record counts as already deleted.
            if( enregistrement == null )
                return true;
            return DeleteEnregistrements( new BRIDATOEnrElement_regul_rappel[] { enregistrement } );
        }
        public override bool DeleteEnregistrement( object clePrimaire )
        {
            // The primary key is turned into a record through the internal instance first; if none
            // is found the call returns true and nothing is deleted.
            var enr = GetTableInterne().SelectUnEnregistrement( clePrimaire );
            if( enr == null )
                return true;
            return DeleteEnregistrement( enr );
        }
        /// <summary> Supprime une liste d'enregistrements passée en parametre</summary>
        /// <param name="enrs">Liste des enregistrements à supprimer.</param>
        public override bool DeleteEnregistrements( BRIDATOEnrElement_regul_rappel[] enrs )
        {
            // Null or empty arrays return true without reaching the base.
            if( enrs == null || !enrs.Any() )
                return true;
            return base.DeleteEnregistrements( enrs );
        }

        /// <summary> Supprime une liste d'enregistrements passée par condition</summary>
        /// <param name="condition">Condition sans Where.</param>
        public override bool DeleteEnregistrements( string condition )
        {
            // This select runs on this instance itself, so the matching records replace its loaded
            // set before being deleted as one array.
            BRIDATOEnrElement_regul_rappel[] enrssupp = RecupererParCondition( condition );
            if( !enrssupp.Any() )
                return true;
            return DeleteEnregistrements( enrssupp );
        }
        #endregion
        #region -------------------- Fonction diverses
        /// <summary>Le nombre d'enregistrements suivant condition. </summary>
        public int Compter( IEnumerable<BRIDATOEnrElement_regul_rappel> enrsFiltre = null )
        {
            // A null filter leaves the condition empty; each filter record otherwise adds its own
            // condition, in parentheses and joined to the previous ones with OR.
            string conditions = "";
            if( enrsFiltre != null )
            {
                foreach( var enr in enrsFiltre )
                    conditions = outilSQL.ajouteCondition( conditions, "(" + cnx.construitConditionFiltre( shema, enr ) + ")", "OR" );
            }
            return base.SQLCompte( conditions );
        }

        /// <summary>la cle maximum de enregistrement. </summary>
        public int MaxClePrimaire()
        {
            // The maximum from SQLMaximum is truncated toward zero and then cast, so 41.0 becomes
            // 41.
            return (int)Math.Truncate( base.SQLMaximum( ERR_ID, "" ) );
        }
        #endregion
    }
    #region ============================================================================================== BRIDATOEnrElement_regul_rappelGS
    /// <summary>
    /// Binds the record class to the ELEMENT_REGUL_RAPPEL table; each field's attribute gives its
    /// column name.
    /// </summary>
    [BRIDATOAttributTableBdd( "ELEMENT_REGUL_RAPPEL" )]
    public class BRIDATOEnrElement_regul_rappel : BRIDATOEnr
    {

        #region --------------------Variables locales
        /// <summary>
        /// The only field whose second attribute argument is true, on the same column that
        /// RecupererParListeCles and MaxClePrimaire use.
        /// </summary>
        [BRIDATOAttributRubriqueBdd( "ERR_ID", true, default( BRIDATOAttributRubriqueBdd.ACDSQLConst ), true, false, 55, 0 )]
        private int private_idId = 0;
        [BRIDATOAttributRubriqueBdd( "RRP_ID", false, default( BRIDATOAttributRubriqueBdd.ACDSQLConst ), true, false, 55, 0 )]
        private Int32 private_idRrp = 0;
        /// <summary>
        /// The last argument, 45, matches the length the sLibelle setter truncates to.
        /// </summary>
        [BRIDATOAttributRubriqueBdd( "ERR_LIBELLE", false, default( BRIDATOAttributRubriqueBdd.ACDSQLConst ), true, false, 55, 45 )]
        private string private_sLibelle = "";
        /// <summary>
        /// These nullable fields pass ACDSQLConst.Null and true as the fifth argument, while the
        /// non-nullable fields pass the default constant and false.
        /// </summary>
        [BRIDATOAttributRubriqueBdd( "ERR_I_TYPE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, true, 55, 0 )]
        private Nullable<int> private_iType;
        [BRIDATOAttributRubriqueBdd( "ERR_I_MODE_CALCUL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, true, 55, 0 )]
        private Nullable<int> private_iModeCalcul;
        [BRIDATOAttributRubriqueBdd( "ERR_R_MONTANT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, true, 55, 0 )]
        private Nullable<double> private_rMontant;
        [BRIDATOAttributRubriqueBdd( "ERR_R_BASE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, true, 55, 0 )]
        private Nullable<double> private_rBase;
        [BRIDATOAttributRubriqueBdd( "ERR_R_TAUX", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, true, 55, 0 )]
        private Nullable<double> private_rTaux;
        /// <summary>
        /// The length 5 here and on the next column matches the truncation in their setters.
        /// </summary>
        [BRIDATOAttributRubriqueBdd( "ERR_TYPE_PRIME", false, default( BRIDATOAttributRubriqueBdd.ACDSQLConst ), true, false, 55, 5 )]
        private string private_sTypePrime = "";
        [BRIDATOAttributRubriqueBdd( "ERR_TYPE_REVENU_BRUT", false, default( BRIDATOAttributRubriqueBdd.ACDSQLConst ), true, false, 55, 5 )]
        private string private_sTypeRevenuBrut = "";
        /// <summary>
        /// The flag passes the string "false" in the slot where the other columns pass an
        /// ACDSQLConst value.
        /// </summary>
        [BRIDATOAttributRubriqueBdd( "ERR_B_NON_IMPOSABLE", false, "false", true, false, 55, 0 )]
        private bool private_bNonImposable = false;
        #endregion
        #region -------------------- Constructeur
        public BRIDATOEnrElement_regul_rappel()
        { }
        #endregion
        #region -------------------- Fonction divers
        /// <summary>Renvoit la classe BRIDATOTable associée pour l'utiliser dans les méthodes d'instance"</summary>
        /// <returns>un Type.</returns>
        public override Type getTypeBRIDATOTable()
        {
            return typeof( BRIDATOTableElement_regul_rappel );

        }
        /// <summary>Écrit l'enregistrement sous forme de phrase.</summary>
        public override string ToString()
        {
            // Only the primary key is written, for example "8" for idId 8.
            return private_idId.ToString();
        }
        #endregion

        #region -------------------- Properties
        /// <summary>Accesseur en lecture-écriture à la propriété idId de l'enregistrement </summary>
        /// <value>Valeur de Int32</value>
        public int idId
        {
            get
            {
                return this.private_idId;
            }
            set
            {
                // A value equal to the current one is ignored; a change is stored and reported to
                // AjouteHistoriqueModification with the private field's name.
                if( value != this.private_idId )
                {
                    this.private_idId = value;
                    this.AjouteHistoriqueModification( "private_idId" );
                }
            }
        }
        /// <summary>Accesseur en lecture-écriture à la propriété idRrp de l'enregistrement </summary>
        /// <value>Valeur de Int32</value>
        public Int32 idRrp
        {
            get
            {
                return this.private_idRrp;
            }
            set
            {
                if( value != this.private_idRrp )
                {
                    this.private_idRrp = value;
                    this.AjouteHistoriqueModification( "private_idRrp" );
                }
            }
        }
        /// <summary>Accesseur en lecture-écriture à la propriété sLibelle de l'enregistrement </summary>
        /// <value>Valeur de string</value>
        public string sLibelle
        {
            get
            {
                return this.private_sLibelle;
            }
            set
            {
                // Null becomes an empty string, so this setter never stores null.
                if( string.IsNullOrEmpty( value ) )
                {
                    value = "";
                }
                if( value != this.private_sLibelle )
                {
                    // Labels over 45 characters keep only their first 45.
                    if( !string.IsNullOrEmpty( value ) && value.Length > 45 )
                        value = value.Substring( 0, 45 );
                    this.private_sLibelle = value;
                    this.AjouteHistoriqueModification( "private_sLibelle" );
                }
            }
        }
        /// <summary>Accesseur en lecture-écriture à la propriété iType de l'enregistrement </summary>
        /// <value>Valeur de Nullable&lt;int></value>
        public Nullable<int> iType
        {
            get
            {
                return this.private_iType;
            }
            set
            {
                // The != on Nullable<int> is lifted: null against null is equal and records
                // nothing, while null against 0 counts as a change.
                if( value != this.private_iType )
                {
                    this.private_iType = value;
                    this.AjouteHistoriqueModification( "private_iType" );
                }
            }
        }
        /// <summary>Accesseur en lecture-écriture à la propriété iModeCalcul de l'enregistrement </summary>
        /// <value>Valeur de Nullable&lt;int></value>
        public Nullable<int> iModeCalcul
        {
            get
            {
                return this.private_iModeCalcul;
            }
            set
            {
                if( value != this.private_iModeCalcul )
                {
                    this.private_iModeCalcul = value;
                    this.AjouteHistoriqueModification( "private_iModeCalcul" );
                }
            }
        }
        /// <summary>Accesseur en lecture-écriture à la propriété rMontant de l'enregistrement </summary>
        /// <value>Valeur de Nullable&lt;double></value>
        public Nullable<double> rMontant
        {
            get
            {
                return this.private_rMontant;
            }
            set
            {
                // Same lifted comparison for Nullable<double>: moving between null and a number,
                // in either direction, is recorded as a change.
                if( value != this.private_rMontant )
                {
                    this.private_rMontant = value;
                    this.AjouteHistoriqueModification( "private_rMontant" );
                }
            }
        }
        /// <summary>Accesseur en lecture-écriture à la propriété rBase de l'enregistrement </summary>
        /// <value>Valeur de Nullable&lt;double></value>
        public Nullable<double> rBase
        {
            get
            {
                return this.private_rBase;
            }
            set
            {
                if( value != this.private_rBase )
                {
                    this.private_rBase = value;
                    this.AjouteHistoriqueModification( "private_rBase" );
                }
            }
        }
        /// <summary>Accesseur en lecture-écriture à la propriété rTaux de l'enregistrement </summary>
        /// <value>Valeur de Nullable&lt;double></value>
        public Nullable<double> rTaux
        {
            get
            {
                return this.private_rTaux;
            }
            set
            {
                if( value != this.private_rTaux )
                {
                    this.private_rTaux = value;
                    this.AjouteHistoriqueModification( "private_rTaux" );
                }
            }
        }
        /// <summary>Accesseur en lecture-écriture à la propriété sTypePrime de l'enregistrement </summary>
        /// <value>Valeur de string</value>
        public string sTypePrime
        {
            get
            {
                return this.private_sTypePrime;
            }
            set
            {
                if( string.IsNullOrEmpty( value ) )
                {
                    value = "";
                }
                if( value != this.private_sTypePrime )
                {
                    // Codes longer than five characters are cut, for example "ABCDEFG" becomes
                    // "ABCDE".
                    if( !string.IsNullOrEmpty( value ) && value.Length > 5 )
                        value = value.Substring( 0, 5 );
                    this.private_sTypePrime = value;
                    this.AjouteHistoriqueModification( "private_sTypePrime" );
                }
            }
        }
        /// <summary>Accesseur en lecture-écriture à la propriété sTypeRevenuBrut de l'enregistrement </summary>
        /// <value>Valeur de string</value>
        public string sTypeRevenuBrut
        {
            get
            {
                return this.private_sTypeRevenuBrut;
            }
            set
            {
                if( string.IsNullOrEmpty( value ) )
                {
                    value = "";
                }
                if( value != this.private_sTypeRevenuBrut )
                {
                    // Same five-character limit as sTypePrime, applied after null has been turned
                    // into an empty string.
                    if( !string.IsNullOrEmpty( value ) && value.Length > 5 )
                        value = value.Substring( 0, 5 );
                    this.private_sTypeRevenuBrut = value;
                    this.AjouteHistoriqueModification( "private_sTypeRevenuBrut" );
                }
            }
        }
        /// <summary>Accesseur en lecture-écriture à la propriété bNonImposable de l'enregistrement </summary>
        /// <value>Valeur de bool</value>
        public bool bNonImposable
        {
            get
            {
                return this.private_bNonImposable;
            }
            set
            {
                // Only a true change of the flag is stored and recorded.
                if( value != this.private_bNonImposable )
                {
                    this.private_bNonImposable = value;
                    this.AjouteHistoriqueModification( "private_bNonImposable" );
                }
            }
        }

        #endregion
    }
    #endregion
}
