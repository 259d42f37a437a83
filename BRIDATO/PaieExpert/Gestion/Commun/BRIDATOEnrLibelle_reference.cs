/*
 * Pairs a table class with its record class for LIBELLE_REFERENCE. The table names the record type
 * through getTypeEnregistrement and the record names the table type through getTypeBRIDATOTable,
 * so each can reach the other. The record holds four columns as tagged backing fields behind
 * properties. Their setters store a value and call AjouteHistoriqueModification only when it
 * differs from the current one, and the two string setters map null to "" and truncate to 20 and
 * 45 characters.
 */
using System;

using BRIDATO.SQL;
// Enregistrement de la table LIBELLE_REFERENCE
namespace BRIDATO.PaieExpert.Gestion.Commun
{
	// Représente la table SQL
    class BRIDATOTableLibelle_reference : BRIDATOTable<BRIDATOEnrLibelle_reference>
	{
		// Constructeur
		public BRIDATOTableLibelle_reference(BRIDATOBddCnx bddcnx) : base(bddcnx, false) { }
	  	// Constructeur particulier pour les vues / Archivage
		internal BRIDATOTableLibelle_reference (BRIDATOBddCnx bddcnx, bool barchive = false) : base (bddcnx, barchive) { }
	
		/// <summary>
		/// Gives the base class the record type to build for this table. It is the reverse of
		/// getTypeBRIDATOTable on the record below, and the two must name each other.
		/// </summary>
		protected override System.Type getTypeEnregistrement() { return typeof(BRIDATOEnrLibelle_reference); }
	}
	
    // Représente la table SQL
    [BRIDATOAttributTableBdd("LIBELLE_REFERENCE", false, false)]
    		public class BRIDATOEnrLibelle_reference : BRIDATOEnr
		{
			// Constructeur de la classe
			public BRIDATOEnrLibelle_reference()
			{
			}
			// Surcharge de la classe BRIDATOEnr
			public override Type getTypeBRIDATOTable() { return typeof(BRIDATOTableLibelle_reference);  }

			// Affichage
			public override System.String ToString() { return private_idId.ToString(); }

			// Accesseur en lecture de la rubriqe
            [BRIDATOAttributRubriqueBdd("LR_ID", true, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 11, 0)]
			private System.Int32 private_idId = 0;
			/// <summary>
			/// ToString shows this number, and the LR_ID tag is the only one in this record whose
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
            [BRIDATOAttributRubriqueBdd("REF_ID", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 11, 0)]
            private System.Int32 private_idRef = 0;
            /// <summary>
            /// A plain integer like idId, so 0 is both its start value and an ordinary value, and
            /// setting 0 on a new record records no change.
            /// </summary>
            public System.Int32 idRef
            {
                get { return private_idRef; }
                set
                {
                    if (value != private_idRef)
                    {

                        private_idRef = value;
                        AjouteHistoriqueModification("private_idRef");

                    }
                }

            }

            // Accesseur en lecture de la rubriqe
            [BRIDATOAttributRubriqueBdd("PC_CODE", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 11, 20)]
            private System.String private_sPcCode = "";
            public System.String sPcCode
            {
                get { return private_sPcCode; }
                set
                {

                    if (value == null) value = "";

                    if (value != private_sPcCode)
                    {

                        // Codes over 20 characters keep their first 20. Because the test above
                        // compared the longer text, which always differs from any stored value of
                        // 20 characters or fewer, such an assignment always records a
                        // modification.
                        if (value != null && value.Length > 20) value = value.Substring(0, 20);
                        private_sPcCode = value;
                        AjouteHistoriqueModification("private_sPcCode");
                    }
                }

            }

            // Accesseur en lecture de la rubriqe
            [BRIDATOAttributRubriqueBdd("LR_LIBELLE", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 11, 45)]
            private System.String private_sLibelle = "";
            public System.String sLibelle
            {
                get { return private_sLibelle; }
                set
                {

                    if (value == null) value = "";

                    if (value != private_sLibelle)
                    {

                        // The 45 here matches the last argument of the LR_LIBELLE tag.
                        if (value != null && value.Length > 45) value = value.Substring(0, 45);
                        private_sLibelle = value;
                        AjouteHistoriqueModification("private_sLibelle");
                    }
                }

            }
        }
		
}
