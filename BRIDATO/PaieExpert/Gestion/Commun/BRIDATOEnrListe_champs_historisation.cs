/*
 * Maps LISTE_CHAMPS_HISTORISATION rows to records and back. The table class names
 * BRIDATOEnrListe_champs_historisation as its row type and the record names the table class, which
 * gives the base classes both directions. Each row holds two name texts, a label, four independent
 * boolean flags and a short segment text. All setters follow one pattern: compare with the stored
 * value, skip it if unchanged, otherwise store it and pass the backing field's name to
 * AjouteHistoriqueModification. String setters map null to "" and cut to 45, 45, 100 and 10
 * characters respectively.
 */
using System;

using BRIDATO.SQL;
// Enregistrement de la table LISTE_CHAMPS_HISTORISATION
namespace BRIDATO.PaieExpert.Gestion.Commun
{
	// Représente la table SQL
    class BRIDATOTableListe_champs_historisation : BRIDATOTable<BRIDATOEnrListe_champs_historisation>
	{
		// Constructeur
		public BRIDATOTableListe_champs_historisation(BRIDATOBddCnx bddcnx) : base(bddcnx, false) { }
	  	// Constructeur particulier pour les vues / Archivage
		internal BRIDATOTableListe_champs_historisation (BRIDATOBddCnx bddcnx, bool barchive = false) : base (bddcnx, barchive) { }
	
		/// <summary>
		/// Tells the table base class to build BRIDATOEnrListe_champs_historisation records from
		/// rows.
		/// </summary>
		protected override System.Type getTypeEnregistrement() { return typeof(BRIDATOEnrListe_champs_historisation); }
	}
	
    // Représente la table SQL
    [BRIDATOAttributTableBdd("LISTE_CHAMPS_HISTORISATION", false, false)]
    		public class BRIDATOEnrListe_champs_historisation : BRIDATOEnr
    {
        // Constructeur de la classe
        public BRIDATOEnrListe_champs_historisation()
		{
		}
		// Surcharge de la classe BRIDATOEnr
		public override Type getTypeBRIDATOTable() { return typeof(BRIDATOTableListe_champs_historisation);  }

		// Affichage
		public override System.String ToString() { return private_idId.ToString(); }

			// Accesseur en lecture de la rubriqe
            [BRIDATOAttributRubriqueBdd("LCH_ID", true, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 51, 0)]
			private System.Int32 private_idId = 0;
			/// <summary>
			/// ToString returns this integer as text. Its LCH_ID tag is the only one here whose
			/// second argument is true.
			/// </summary>
			public System.Int32 idId
			{
				get { return private_idId; }
				set
				{
					if (value != private_idId)
					{

						private_idId = value;
						AjouteHistoriqueModification("private_idId");
					}
				}

			}
            // Accesseur en lecture de la rubriqe
            [BRIDATOAttributRubriqueBdd("LCH_NOM_TABLE", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 51, 45)]
            private System.String private_sNomTable = "";
            /// <summary>
            /// Limited to 45 characters, the last argument of its LCH_NOM_TABLE tag, so a
            /// 50-character name is stored as its first 45 without any warning to the caller.
            /// </summary>
            public System.String sNomTable
            {
                get { return private_sNomTable; }
                set
                {

                    if (value == null) value = "";

                    // Null has already become "", so assigning null to a record whose name is
                    // empty is not a change and records nothing.
                    if (value != private_sNomTable)
                    {

                        if (value != null && value.Length > 45) value = value.Substring(0, 45);
                        private_sNomTable = value;
                        AjouteHistoriqueModification("private_sNomTable");
                    }
                }

            }

            // Accesseur en lecture de la rubriqe
            [BRIDATOAttributRubriqueBdd("LCH_NOM_CHAMP", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 51, 45)]
            private System.String private_sNomChamp = "";
            /// <summary>
            /// Uses the same 45-character cut and change test as sNomTable. The two setters are
            /// independent, so changing both calls AjouteHistoriqueModification twice, once per
            /// field name.
            /// </summary>
            public System.String sNomChamp
            {
                get { return private_sNomChamp; }
                set
                {

                    if (value == null) value = "";

                    if (value != private_sNomChamp)
                    {

                        if (value != null && value.Length > 45) value = value.Substring(0, 45);
                        private_sNomChamp = value;
                        AjouteHistoriqueModification("private_sNomChamp");
                    }
                }

            }

            // Accesseur en lecture de la rubriqe
            [BRIDATOAttributRubriqueBdd("LCH_LIBELLE", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 53, 100)]
            private System.String private_sLibelle = "";
            /// <summary>
            /// Label text of up to 100 characters. Its tag's sixth argument is 53, where every
            /// other tag in this class has 51.
            /// </summary>
            public System.String sLibelle
            {
                get { return private_sLibelle; }
                set
                {

                    if (value == null) value = "";

                    if (value != private_sLibelle)
                    {

                        // For example, a 120-character label keeps its first 100 characters and
                        // loses the last 20.
                        if (value != null && value.Length > 100) value = value.Substring(0, 100);
                        private_sLibelle = value;
                        AjouteHistoriqueModification("private_sLibelle");
                    }
                }

            }

            // Accesseur en lecture de la rubriqe
            [BRIDATOAttributRubriqueBdd("LCH_B_MODIF_VAR", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 51, 0)]
            private System.Boolean private_bModifVar = false;
            /// <summary>
            /// This is the first of four boolean flags with identical setters. Each flag starts
            /// false, and only a real switch of value reaches AjouteHistoriqueModification.
            /// </summary>
            public System.Boolean bModifVar
            {
                get { return private_bModifVar; }
                set
                {
                    if (value != private_bModifVar)
                    {

                        private_bModifVar = value;
                        AjouteHistoriqueModification("private_bModifVar");
                    }
                }

            }
            // Accesseur en lecture de la rubriqe
            [BRIDATOAttributRubriqueBdd("LCH_B_MODIF_BUL", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 51, 0)]
            private System.Boolean private_bModifBul = false;
            public System.Boolean bModifBul
            {
                get { return private_bModifBul; }
                set
                {
                    if (value != private_bModifBul)
                    {

                        // The field is written before the history call, so
                        // AjouteHistoriqueModification sees the new flag value.
                        private_bModifBul = value;
                        AjouteHistoriqueModification("private_bModifBul");
                    }
                }

            }
            // Accesseur en lecture de la rubriqe
            [BRIDATOAttributRubriqueBdd("LCH_B_MODIF_DSN", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 51, 0)]
            private System.Boolean private_bModifDsn = false;
            public System.Boolean bModifDsn
            {
                get { return private_bModifDsn; }
                set
                {
                    if (value != private_bModifDsn)
                    {

                        private_bModifDsn = value;
                        AjouteHistoriqueModification("private_bModifDsn");
                    }
                }

            }
            // Accesseur en lecture de la rubriqe
            [BRIDATOAttributRubriqueBdd("LCH_B_MODIF_PLANNING", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 51, 0)]
            private System.Boolean private_bModifPlanning = false;
            /// <summary>
            /// The four flags can be combined freely, because no setter here reads, clears or
            /// checks the others.
            /// </summary>
            public System.Boolean bModifPlanning
            {
                get { return private_bModifPlanning; }
                set
                {
                    if (value != private_bModifPlanning)
                    {

                        private_bModifPlanning = value;
                        AjouteHistoriqueModification("private_bModifPlanning");
                    }
                }

            }
            // Accesseur en lecture de la rubriqe
            [BRIDATOAttributRubriqueBdd("LCH_SEGMENT_DSN", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 51, 10)]
            private System.String private_sSegmentDsn = "";
            /// <summary>
            /// Segment text capped at 10 characters, so "ABCDEFGHIJKL" is stored as "ABCDEFGHIJ".
            /// </summary>
            public System.String sSegmentDsn
            {
                get { return private_sSegmentDsn; }
                set
                {

                    if (value == null) value = "";

                    // The comparison happens before the cut, so an over-long value whose first 10
                    // characters equal the stored text still records a modification.
                    if (value != private_sSegmentDsn)
                    {

                        if (value != null && value.Length > 10) value = value.Substring(0, 10);
                        private_sSegmentDsn = value;
                        AjouteHistoriqueModification("private_sSegmentDsn");
                    }
                }

            }
        }
		
}
