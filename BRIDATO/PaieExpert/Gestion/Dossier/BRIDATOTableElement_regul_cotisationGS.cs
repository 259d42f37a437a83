/*
 * Maps the ELEMENT_REGUL_COTISATION table to record objects and provides typed read and delete
 * operations on it. The table class wraps its BRIDATOTable base: a read runs a base select or
 * recupAll, then returns the base's loaded records sorted by idId, so each read replaces what the
 * instance had loaded before. Lookups by key list build an IN condition on ERC_ID, AL_ID or
 * CTT_ID. Deletions by AL_ID or CTT_ID first fetch the matching records through a separate cached
 * instance and then delete them as records. The record class holds one row's five columns; each
 * setter stores a value only when it differs from the current one, and then reports the field name
 * to AjouteHistoriqueModification.
 */
using BRIDATO.SQL;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    //------------------------------------------------------------------------
    /// <summary>Gère une table ELEMENT_REGUL_COTISATION de la BDD</summary>
    //------------------------------------------------------------------------
    class BRIDATOTableElement_regul_cotisation : BRIDATOTable<BRIDATOEnrElement_regul_cotisation>
    {
        #region --------------------------------------------------Constantes
        /// <summary>
        /// ERC_ID names the primary-key column that MaxClePrimaire passes to SQLMaximum; the other
        /// constants repeat the column names given in the record class attributes.
        /// </summary>
        private const string ERC_ID = "ERC_ID";
        private const string AL_ID = "AL_ID";
        private const string CTT_ID = "CTT_ID";
        private const string ERC_PERIODE = "ERC_PERIODE";
        private const string ERC_R_VALEUR = "ERC_R_VALEUR";
        #endregion
        #region --------------------------------------------------Variables locales
        /// <summary>Espace de stockage interne pour les fonction internes</summary>
        private BRIDATOTableElement_regul_cotisation tableInterne = null;
        #endregion
        /// <summary>Constructeur de la classe d'accès à la BDD</summary>
        /// <param name="bddcnx">Variable de connexion</param>
        public BRIDATOTableElement_regul_cotisation(BRIDATOBddCnx bddcnx) : base( bddcnx, false )
        {
           
        }

        /// <summary>Constructeur de la classe d'accès à la BDD</summary> 
        /// <param name="bddcnx">Variable de connexion</param>
        /// <param name="barchive">TRUE si on gère une table d'archive</param>
        internal BRIDATOTableElement_regul_cotisation(BRIDATOBddCnx bddcnx, bool barchive = false)
            : base( bddcnx, barchive )
        {
        }

        /// <summary>
        /// Tells the base class which record type this table builds; it is the counterpart of
        /// getTypeBRIDATOTable in the record class, and the two name each other.
        /// </summary>
        protected override Type getTypeEnregistrement()
        {
            return typeof( BRIDATOEnrElement_regul_cotisation );
        }
        #region -------------------- Fonction de recherche dans la base
        /// <summary>Tous les enregistrements. </summary>
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public BRIDATOEnrElement_regul_cotisation[] enregistrements
        {
            get
            {
                // Builds a new array on each read, sorted by idId ascending, from whatever the
                // last base select or recupAll loaded, so callers get key order whatever order the
                // query returned.
                return base.enregistrements.OrderBy(enr => enr.idId).ToArray();
            }
        }

        /// <summary>
        /// Passes straight through to the base select and returns its int result; the loaded
        /// records stay in the instance instead of being returned.
        /// </summary>
        [Obsolete( "Utiliser la méthode RecupererParFiltre" )]
        public new int SQLSelectEnregistrements( BRIDATOEnrElement_regul_cotisation[] enrsFiltre, string psOrderBy = "", string psLimit = "" )
        {
            return base.SQLSelectEnregistrements( enrsFiltre, psOrderBy, psLimit );
        }
        [Obsolete( "Utiliser la méthode RecupererTous" )]
        public new void recupAll()
        {
            base.recupAll();
        }
        /// <summary>
        /// Loads the whole table, then returns the sorted copy from the enregistrements property.
        /// </summary>
        public BRIDATOEnrElement_regul_cotisation[] RecupererTous()
        {
            base.recupAll();
            return enregistrements;
        }

        /// <summary>
        /// A call with no arguments passes an empty params array, which returns an empty array
        /// without querying.
        /// </summary>
        public BRIDATOEnrElement_regul_cotisation[] RecupererParFiltre( params BRIDATOEnrElement_regul_cotisation[] enrsFiltre )
        {
            return RecupererParFiltre( enrsFiltre, string.Empty, string.Empty );
        }
        public BRIDATOEnrElement_regul_cotisation[] RecupererParFiltre( IEnumerable<BRIDATOEnrElement_regul_cotisation> enrsFiltre, string psOrderBy, string psLimit = "" )
        {
            // A null or empty filter returns at once; no select runs, so the records already
            // loaded in this instance stay as they were.
            if( enrsFiltre == null || !enrsFiltre.Any() )
                return new BRIDATOEnrElement_regul_cotisation[0];
            // The count returned by the base is not used; the records are read back through the
            // sorted property afterwards.
            base.SQLSelectEnregistrements( enrsFiltre.ToArray(), psOrderBy, psLimit );
            return enregistrements ?? new BRIDATOEnrElement_regul_cotisation[0];
        }

        /// <param name="condition">Condition sans Where.</param> 
        public BRIDATOEnrElement_regul_cotisation[] RecupererParCondition( string condition )
        {
            // The condition goes to the base as given, with no ORDER BY or LIMIT, and it replaces
            // the loaded set.
            base.SQLSelectEnregistrements( condition, "", "" );
            return enregistrements;
        }

        /// <summary>Recuperer les enregistrements par liste de cles primaires</summary> 
        public BRIDATOEnrElement_regul_cotisation[] RecupererParListeCles( IEnumerable<int> cles )
        {
            // The early return also keeps the IN list from being empty, which the Substring(1)
            // below relies on.
            if( cles == null || !cles.Any() )
                return new BRIDATOEnrElement_regul_cotisation[0];
            string stringie = "";
            foreach( int elem in cles )
            {
                // Each key gets a leading comma; for keys {4, 7} the loop yields ",4,7".
                stringie = stringie + "," + elem;
            }
            // Substring(1) drops the first comma, so {4, 7} becomes the condition (TABLE.ERC_ID IN
            // (4,7)), with TABLE being the name returned by getNomTable.
            return RecupererParCondition( "(" + getNomTable() + ".ERC_ID IN (" + stringie.Substring( 1 ) + "))" );
        }
        /// <summary>Recuperer les enregistrements par liste de cles externe</summary> 
        public BRIDATOEnrElement_regul_cotisation[] RecupererParAdhesion_lignes( IEnumerable<int> cles )
        {
            if( cles == null || !cles.Any() )
                return new BRIDATOEnrElement_regul_cotisation[0];
            string stringie = "";
            foreach( int elem in cles )
            {
                stringie = stringie + "," + elem;
            }
            // Same list building as RecupererParListeCles, matched against the AL_ID column
            // instead of the primary key.
            return RecupererParCondition( "(" + getNomTable() + ".AL_ID IN (" + stringie.Substring( 1 ) + "))" );
        }
        /// <summary>Recuperer les enregistrements par liste de cles externe</summary> 
        public BRIDATOEnrElement_regul_cotisation[] RecupererParAdhesion_ligne( Int32 cle )
        {
            // Wraps the single key in a one-element array so it reuses the list version.
            return RecupererParAdhesion_lignes( new int[] { cle } );
        }
        /// <summary>Recuperer les enregistrements par liste de cles externe</summary> 
        public BRIDATOEnrElement_regul_cotisation[] RecupererParContrats( IEnumerable<int> cles )
        {
            if( cles == null || !cles.Any() )
                return new BRIDATOEnrElement_regul_cotisation[0];
            string stringie = "";
            foreach( int elem in cles )
            {
                stringie = stringie + "," + elem;
            }
            // Same list building, matched against the CTT_ID column.
            return RecupererParCondition( "(" + getNomTable() + ".CTT_ID IN (" + stringie.Substring( 1 ) + "))" );
        }
        /// <summary>Recuperer les enregistrements par liste de cles externe</summary> 
        public BRIDATOEnrElement_regul_cotisation[] RecupererParContrat( Int32 cle )
        {
            return RecupererParContrats( new int[] { cle } );
        }
        #endregion
        #region -------------------- suppression par clé externe

        /// <summary>
        /// A null or empty key list counts as success, and nothing is deleted.
        /// </summary>
        public bool DeleteEnregistrementsParAdhesion_lignes( IEnumerable<Int32> cles )
        {
            if( cles == null || !cles.Any() )
                return true;
            List<BRIDATOEnrElement_regul_cotisation> enrs = new List<BRIDATOEnrElement_regul_cotisation>( cles.Count() );
            foreach( var elem in cles )
            {
                // One filter record per key, with only idAl assigned; the records are then passed
                // together as a single filter.
                BRIDATOEnrElement_regul_cotisation enrsupp = new BRIDATOEnrElement_regul_cotisation();
                enrsupp.idAl = elem;
                enrs.Add( enrsupp );
            }
            // The lookup runs on the separate internal instance, so the select fills that
            // instance's record set rather than this one's.
            BRIDATOEnrElement_regul_cotisation[] enregistrementss = GetTableInterne().RecupererParFiltre( enrs.ToArray() );
            if( enregistrementss.Length == 0 )
                return true;
            // Deletion goes through this class's array override, which returns true for an empty
            // array and otherwise calls the base delete.
            return DeleteEnregistrements( enregistrementss );
        }
        public bool DeleteEnregistrementsParAdhesion_ligne( Int32 cle )
        {
            return DeleteEnregistrementsParAdhesion_lignes( new int[] { cle } );
        }

        public bool DeleteEnregistrementsParContrats( IEnumerable<Int32> cles )
        {
            if( cles == null || !cles.Any() )
                return true;
            List<BRIDATOEnrElement_regul_cotisation> enrs = new List<BRIDATOEnrElement_regul_cotisation>( cles.Count() );
            foreach( var elem in cles )
            {
                BRIDATOEnrElement_regul_cotisation enrsupp = new BRIDATOEnrElement_regul_cotisation();
                // As for AL_ID, each filter record carries only the contract key.
                enrsupp.idCtt = elem;
                enrs.Add( enrsupp );
            }
            BRIDATOEnrElement_regul_cotisation[] enregistrementss = GetTableInterne().RecupererParFiltre( enrs.ToArray() );
            if( enregistrementss.Length == 0 )
                return true;
            return DeleteEnregistrements( enregistrementss );
        }
        public bool DeleteEnregistrementsParContrat( Int32 cle )
        {
            return DeleteEnregistrementsParContrats( new int[] { cle } );
        }
        /// <summary> A partir d'un "vrai" table </summary>
        private BRIDATOTableElement_regul_cotisation GetTableInterne()
        {
            // Created on first use and rebuilt when its connection no longer matches this
            // instance's cnx; the one-argument constructor always builds it as a non-archive
            // table.
            if( tableInterne == null || tableInterne.cnx != cnx )
                tableInterne = new BRIDATOTableElement_regul_cotisation( cnx );
            return tableInterne;
        }
        #endregion
        #region -------------------- Delete
        public override bool DeleteEnregistrement( BRIDATOEnrElement_regul_cotisation enregistrement )
        {
            // A null record is treated as already deleted.
            if( enregistrement == null )
                return true;
            return DeleteEnregistrements( new BRIDATOEnrElement_regul_cotisation[] { enregistrement } );
        }
        public override bool DeleteEnregistrement( object clePrimaire )
        {
            // The key is first resolved to a record through the internal instance; an unknown key
            // returns true without deleting anything.
            var enr = GetTableInterne().SelectUnEnregistrement( clePrimaire );
            if( enr == null )
                return true;
            return DeleteEnregistrement( enr );
        }
        /// <summary> Supprime une liste d'enregistrements passée en parametre</summary>
        /// <param name="enrs">Liste des enregistrements à supprimer.</param>
        public override bool DeleteEnregistrements( BRIDATOEnrElement_regul_cotisation[] enrs )
        {
            // A null or empty array returns true before the base is called.
            if( enrs == null || !enrs.Any() )
                return true;
            return base.DeleteEnregistrements( enrs );
        }

        /// <summary> Supprime une liste d'enregistrements passée par condition</summary>
        /// <param name="condition">Condition sans Where.</param>
        public override bool DeleteEnregistrements( string condition )
        {
            // Unlike the foreign-key deletes, this select runs on this instance, so its loaded
            // records are replaced by the matches before they are passed to the array overload.
            BRIDATOEnrElement_regul_cotisation[] enrssupp = RecupererParCondition( condition );
            if( !enrssupp.Any() )
                return true;
            return DeleteEnregistrements( enrssupp );
        }
        #endregion
        #region -------------------- Fonction diverses
        /// <summary>Le nombre d'enregistrements suivant condition. </summary>
        public int Compter( IEnumerable<BRIDATOEnrElement_regul_cotisation> enrsFiltre = null )
        {
            // With a null filter the condition stays empty; otherwise each record's filter
            // condition is wrapped in parentheses and appended using OR, so two records give two
            // bracketed conditions joined by OR.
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
            // Math.Truncate drops any fractional part of the maximum before the cast to int, so
            // 12.0 gives 12.
            return (int)Math.Truncate( base.SQLMaximum( ERC_ID, "" ) );
        }
        #endregion
    }
    #region ============================================================================================== BRIDATOEnrElement_regul_cotisationGS
    /// <summary>
    /// Binds the record class to the ELEMENT_REGUL_COTISATION table; the attribute on each field
    /// below names its column.
    /// </summary>
    [BRIDATOAttributTableBdd( "ELEMENT_REGUL_COTISATION" )]
    public class BRIDATOEnrElement_regul_cotisation : BRIDATOEnr
    {

        #region --------------------Variables locales
        /// <summary>
        /// This is the only field with true as the second argument, and its column is the one used
        /// by RecupererParListeCles and MaxClePrimaire.
        /// </summary>
        [BRIDATOAttributRubriqueBdd( "ERC_ID", true, default( BRIDATOAttributRubriqueBdd.ACDSQLConst ), true, false, 146, 0 )]
        private int private_idId = 0;
        [BRIDATOAttributRubriqueBdd( "AL_ID", false, default( BRIDATOAttributRubriqueBdd.ACDSQLConst ), true, false, 146, 0 )]
        private Int32 private_idAl = 0;
        [BRIDATOAttributRubriqueBdd( "CTT_ID", false, default( BRIDATOAttributRubriqueBdd.ACDSQLConst ), true, false, 146, 0 )]
        private Int32 private_idCtt = 0;
        /// <summary>
        /// The last argument, 6, is the same length the sPeriode setter truncates to.
        /// </summary>
        [BRIDATOAttributRubriqueBdd( "ERC_PERIODE", false, default( BRIDATOAttributRubriqueBdd.ACDSQLConst ), true, false, 146, 6 )]
        private string private_sPeriode = "";
        [BRIDATOAttributRubriqueBdd( "ERC_R_VALEUR", false, default( BRIDATOAttributRubriqueBdd.ACDSQLConst ), true, false, 146, 0 )]
        private double private_rValeur = 0.0;
        #endregion
        #region -------------------- Constructeur
        public BRIDATOEnrElement_regul_cotisation()
        { }
        #endregion
        #region -------------------- Fonction divers
        /// <summary>Renvoit la classe BRIDATOTable associée pour l'utiliser dans les méthodes d'instance"</summary>
        /// <returns>un Type.</returns>
        public override Type getTypeBRIDATOTable()
        {
            return typeof( BRIDATOTableElement_regul_cotisation );

        }
        /// <summary>Écrit l'enregistrement sous forme de phrase.</summary>
        public override string ToString()
        {
            // The text form is the primary key alone, for example "15" when idId is 15.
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
                // Assigning the current value does nothing; only a real change updates the field
                // and reports it to AjouteHistoriqueModification under the private field's name.
                if( value != this.private_idId )
                {
                    this.private_idId = value;
                    this.AjouteHistoriqueModification( "private_idId" );
                }
            }
        }
        /// <summary>Accesseur en lecture-écriture à la propriété idAl de l'enregistrement </summary>
        /// <value>Valeur de Int32</value>
        public Int32 idAl
        {
            get
            {
                return this.private_idAl;
            }
            set
            {
                if( value != this.private_idAl )
                {
                    this.private_idAl = value;
                    this.AjouteHistoriqueModification( "private_idAl" );
                }
            }
        }
        /// <summary>Accesseur en lecture-écriture à la propriété idCtt de l'enregistrement </summary>
        /// <value>Valeur de Int32</value>
        public Int32 idCtt
        {
            get
            {
                return this.private_idCtt;
            }
            set
            {
                if( value != this.private_idCtt )
                {
                    this.private_idCtt = value;
                    this.AjouteHistoriqueModification( "private_idCtt" );
                }
            }
        }
        /// <summary>Accesseur en lecture-écriture à la propriété sPeriode de l'enregistrement </summary>
        /// <value>Valeur de string</value>
        public string sPeriode
        {
            get
            {
                return this.private_sPeriode;
            }
            set
            {
                // Null becomes an empty string, so this setter never stores null.
                if( string.IsNullOrEmpty( value ) )
                {
                    value = "";
                }
                if( value != this.private_sPeriode )
                {
                    // Longer values are cut to their first six characters, for example "ABCDEFGH"
                    // becomes "ABCDEF".
                    if( !string.IsNullOrEmpty( value ) && value.Length > 6 )
                        value = value.Substring( 0, 6 );
                    this.private_sPeriode = value;
                    this.AjouteHistoriqueModification( "private_sPeriode" );
                }
            }
        }
        /// <summary>Accesseur en lecture-écriture à la propriété rValeur de l'enregistrement </summary>
        /// <value>Valeur de double</value>
        public double rValeur
        {
            get
            {
                return this.private_rValeur;
            }
            set
            {
                if( value != this.private_rValeur )
                {
                    this.private_rValeur = value;
                    this.AjouteHistoriqueModification( "private_rValeur" );
                }
            }
        }

        #endregion
    }
    #endregion
}
