/*
 * Reads and deletes grid records through the base BRIDATOTable, and returns arrays sorted by sCode
 * through its enregistrements property. Every delete entry point that finds records ends in the
 * array overload of DeleteEnregistrements. That overload first removes the
 * BRIDATOTableLigne_grille rows for the grids' codes and only then deletes the grids. Lookups by
 * key go through a second instance on the same connection, kept in tableInterne. Compter joins the
 * filter records into one OR condition and passes it to SQLCompte.
 */
namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using BRIDATO.SQL;

    /// <summary>[fichier de table] : Grille de calcul</summary>
    internal class BRIDATOTableGrille
        : BRIDATOTable<BRIDATOEnrGrille>
    {
        /// <summary>
        /// Instance cached for DeleteEnregistrement(Object), rebuilt whenever this table's cnx
        /// differs from the one it was built with.
        /// </summary>
        private BRIDATOTableGrille tableInterne;

        #region noms des champs
        /// <summary>
        /// Column names of the grid table as string constants.
        /// </summary>
        private const string GRI_CODE = "GRI_CODE";
        private const string GRI_LIB = "GRI_LIB";
        private const string GRI_I_TYPE_SORTIE = "GRI_I_TYPE_SORTIE";
        private const string GRI_REF_VAL_E1 = "GRI_REF_VAL_E1";
        private const string GRI_REF_VAL_E2 = "GRI_REF_VAL_E2";
        private const string GRI_LIB_VAL_E1 = "GRI_LIB_VAL_E1";
        private const string GRI_LIB_VAL_E2 = "GRI_LIB_VAL_E2";
        private const string GRI_B_SORTIE_BASE_SAL = "GRI_B_SORTIE_BASE_SAL";
        private const string GRI_B_SORTIE_TAUX_SAL = "GRI_B_SORTIE_TAUX_SAL";
        private const string GRI_B_SORTIE_MTT_SAL = "GRI_B_SORTIE_MTT_SAL";
        private const string GRI_B_SORTIE_BASE_PAT = "GRI_B_SORTIE_BASE_PAT";
        private const string GRI_B_SORTIE_TAUX_PAT = "GRI_B_SORTIE_TAUX_PAT";
        private const string GRI_B_SORTIE_MTT_PAT = "GRI_B_SORTIE_MTT_PAT";
        private const string GRI_I_TYPE = "GRI_I_TYPE";
        private const string GRI_TYP_VAL_E1 = "GRI_TYP_VAL_E1";
        private const string GRI_TYP_VAL_E2 = "GRI_TYP_VAL_E2";
        private const string REF_ID_VAL_E1 = "REF_ID_VAL_E1";
        private const string REF_ID_VAL_E2 = "REF_ID_VAL_E2";
        #endregion

        /// <summary>
        /// A call with only a connection binds to this public constructor, because C# prefers the
        /// overload that leaves no optional parameter unfilled; both paths pass barchive false in
        /// that case.
        /// </summary>
        public BRIDATOTableGrille( BRIDATOBddCnx bddcnx ) : base( bddcnx, false ) { }
        internal BRIDATOTableGrille( BRIDATOBddCnx bddcnx, bool barchive = false ) : base( bddcnx, barchive ) { }

        /// <summary>[interne]</summary>
        protected override Type getTypeEnregistrement()
        {
            return typeof( BRIDATOEnrGrille );
        }

        /// <summary>[interne]</summary>
        [Obsolete( "ne pas utiliser cette propriété en dehors de la classe elle-même" )]
        public BRIDATOEnrGrille[] enregistrements
        {
            // Each read sorts the base records by sCode with the default string comparer and
            // returns a new array, so changing that array does not reorder the base list.
            get { return base.enregistrements.OrderBy( enr => enr.sCode ).ToArray(); }
        }

        /// <summary>[obsolete] : utiliser RecupererParFiltre</summary>
        [Obsolete( "Utiliser la méthode RecupererParFiltre" )]
        public int SQLSelectEnregistrements( BRIDATOEnrGrille[] enrsFiltre, string psOrderBy = "", string psLimit = "" )
        {
            // Forwards unchanged to the base select; the Obsolete attribute only warns callers at
            // compile time.
            return base.SQLSelectEnregistrements( enrsFiltre, psOrderBy, psLimit );
        }

        /// <summary>[obsolete] : utiliser RecupererTous</summary>
        [Obsolete( "Utiliser la méthode RecupererTous" )]
        public void recupAll()
        {
            base.recupAll();
        }

        /// <summary>Récupérer les enregistrements de la table</summary>
        public BRIDATOEnrGrille[] RecupererTous()
        {
            // recupAll fills the base records, which are then read back through the sorted
            // enregistrements property.
            base.recupAll();
            return enregistrements;
        }

        /// <summary>Récupérer les enregistrements de la table selon une liste d'enregistrements filtre</summary>
        public BRIDATOEnrGrille[] RecupererParFiltre( params BRIDATOEnrGrille[] enrsFiltre )
        {
            return RecupererParFiltre( enrsFiltre, "", "" );
        }

        /// <summary>Récupérer les enregistrements de la table selon une liste d'enregistrements filtre</summary>
        public BRIDATOEnrGrille[] RecupererParFiltre( IEnumerable<BRIDATOEnrGrille> enrsFiltre, string psOrderBy, string psLimit = "" )
        {
            // A null or empty filter returns an empty array without running any query.
            if ( enrsFiltre == null || !enrsFiltre.Any() )
            {
                return new BRIDATOEnrGrille[0];
            }
            base.SQLSelectEnregistrements( enrsFiltre.ToArray(), psOrderBy, psLimit );
            return enregistrements ?? new BRIDATOEnrGrille[0];
        }

        /// <summary>Récupérer les enregistrements de la table selon une condition SQL pure</summary>
        public BRIDATOEnrGrille[] RecupererParCondition( string condition )
        {
            // The condition string goes to the base select as it is, with no order or limit, and
            // the result is read back sorted by sCode.
            base.SQLSelectEnregistrements( condition, "", "" );
            return enregistrements;
        }

        /// <summary>Récupérer les grilles à partir d'une liste de clés codes</summary>
        public BRIDATOEnrGrille[] RecupererParListeCles( IEnumerable<string> cles )
        {
            // Each code becomes a filter record with only sCode set; for example, ["A","B"] gives
            // two filters. A null cles stays null through ?. and so yields an empty array.
            return RecupererParFiltre( cles?.Select( c => new BRIDATOEnrGrille { sCode = c } ), "", "" );
        }

        #region gestion suppression + détails
        /// <summary>utilisé en interne</summary>
        private void SupprimerDansTablesDetails( BRIDATOEnrGrille[] enrs )
        {
            // Sélection-projection : récupérer la liste des codes dans les grilles à supprimer
            IEnumerable<string> codes = enrs.Select( e => e.sCode );
            // Suppression des liens grille de calcul / libellé bulletin
            new BRIDATOTableLigne_grille( cnx ).DeleteEnregistrementsParGrilles( codes );
        }

        /// <summary>crée une table interne</summary>
        private BRIDATOTableGrille GetTableInterne()
        {
            if ( tableInterne == null || tableInterne.cnx != cnx )
            {
                tableInterne = new BRIDATOTableGrille( cnx );
            }
            return tableInterne;
        }

        /// <summary>Supprimer un enregistrement</summary>
        public override bool DeleteEnregistrement( BRIDATOEnrGrille enregistrement )
        {
            if ( enregistrement == null )
            {
                // A null record counts as successfully deleted.
                return true;
            }
            return DeleteEnregistrements( new[] { enregistrement } );
        }

        /// <summary>Supprimer un enregistrement</summary>
        public override bool DeleteEnregistrement( Object clePrimaire )
        {
            // The key lookup runs on the internal instance rather than on this one.
            BRIDATOEnrGrille enr = GetTableInterne().SelectUnEnregistrement( clePrimaire );
            if ( enr == null )
            {
                // A key with no matching row returns true, with nothing deleted.
                return true;
            }
            return DeleteEnregistrement( enr );
        }

        /// <summary>Supprimer des enregistrements</summary>
        public override bool DeleteEnregistrements( BRIDATOEnrGrille[] enrs )
        {
            if ( enrs == null || !enrs.Any() )
            {
                return true;
            }
            // Line rows are deleted for these grid codes before the grids themselves. The codes
            // are a lazy projection, evaluated when the lines table enumerates them.
            SupprimerDansTablesDetails( enrs );
            return base.DeleteEnregistrements( enrs );
        }

        /// <summary>Supprimer des enregistrements</summary>
        public override bool DeleteEnregistrements( string condition )
        {
            // Selecting first and then calling the array overload makes the detail cleanup run for
            // every matching grid; this select also loads the matches into this instance.
            BRIDATOEnrGrille[] enrs = RecupererParCondition( condition );
            if ( !enrs.Any() )
            {
                return true;
            }
            return DeleteEnregistrements( enrs );
        }
        #endregion

        #region Compteur
        /// <summary>
        /// Fournir le nombre d'enregistrements vérifiant les valeurs des propriétés des enr indiqués en filtre
        /// </summary>
        public int Compter( IEnumerable<BRIDATOEnrGrille> enrsFiltre = null )
        {
            // Construction de la condition SQL
            string condition = "";
            if ( enrsFiltre != null )
            {
                foreach ( BRIDATOEnrGrille f in enrsFiltre )
                {
                    // Each filter record becomes its own parenthesized condition, joined to the
                    // previous ones with OR through ajouteCondition; for example, two filters give
                    // their two conditions linked by OR. A null or empty filter list leaves the
                    // condition as "" for SQLCompte.
                    condition = outilSQL.ajouteCondition( condition, "(" + cnx.construitConditionFiltre( shema, f ) + ")", "OR" );
                }
            }

            return SQLCompte( condition );
        }
        #endregion
    }
}
