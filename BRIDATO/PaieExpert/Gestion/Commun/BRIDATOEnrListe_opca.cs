/*
 * Pairs BRIDATOTableListe_opca with BRIDATOEnrListe_opca for LISTE_OPCA. getTypeEnregistrement on
 * the table and getTypeBRIDATOTable on the record point at each other, so the base classes can go
 * from rows to records and back. This record is keyed by text rather than an integer: LO_CODE is
 * the column tagged true in second position, and ToString returns it. Every other column is a
 * string too, including two parallel groups, LO_SIEGE_* and LO_ADMIN_*, that have identical
 * lengths. Each setter maps null to "", skips unchanged values, truncates to its tag's last
 * argument and then passes the backing field's name to AjouteHistoriqueModification.
 */
using System;

using BRIDATO.SQL;
// Enregistrement de la table LISTE_OPCA
namespace BRIDATO.PaieExpert.Gestion.Commun
{
	// Représente la table SQL
    class BRIDATOTableListe_opca : BRIDATOTable<BRIDATOEnrListe_opca>
	{
		// Constructeur
		public BRIDATOTableListe_opca(BRIDATOBddCnx bddcnx) : base(bddcnx, false) { }
	  	// Constructeur particulier pour les vues / Archivage
		internal BRIDATOTableListe_opca (BRIDATOBddCnx bddcnx, bool barchive = false) : base (bddcnx, barchive) { }
	
		/// <summary>
		/// Tells the table base class to build BRIDATOEnrListe_opca records from rows.
		/// </summary>
		protected override System.Type getTypeEnregistrement() { return typeof(BRIDATOEnrListe_opca); }
	}
	
    // Représente la table SQL
    [BRIDATOAttributTableBdd("LISTE_OPCA", false, false)]
    		public class BRIDATOEnrListe_opca : BRIDATOEnr
    {
        // Constructeur de la classe
        public BRIDATOEnrListe_opca()
		{
		}
		// Surcharge de la classe BRIDATOEnr
		public override Type getTypeBRIDATOTable() { return typeof(BRIDATOTableListe_opca);  }

		// Affichage
		public override System.String ToString() { return private_sCode.ToString(); }

			// Accesseur en lecture de la rubriqe
            [BRIDATOAttributRubriqueBdd("LO_CODE", true, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 64)]
			private System.String private_sCode = "";
			/// <summary>
			/// ToString returns this code, so changing it changes how the record prints. It is also
			/// the only column tagged true in second position.
			/// </summary>
			public System.String sCode
			{
				get { return private_sCode; }
				set
				{

                    if (value == null) value = "";

                    // The comparison uses the full incoming text. With a 64-character code stored,
                    // assigning that code plus one more character passes here, is cut back to the
                    // same 64 characters and still records a modification.
                    if (value != private_sCode)
					{

						if (value != null && value.Length > 64) value=value.Substring(0, 64);
						private_sCode = value;
						AjouteHistoriqueModification("private_sCode");
					}
				}

			}
            // Accesseur en lecture de la rubriqe
            [BRIDATOAttributRubriqueBdd("LO_LIB", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 128)]
            private System.String private_sLib = "";
            /// <summary>
            /// Label limited to 128 characters, twice the code's limit, so a 130-character label
            /// loses its last 2.
            /// </summary>
            public System.String sLib
            {
                get { return private_sLib; }
                set
                {

                    if (value == null) value = "";

                    if (value != private_sLib)
                    {

                        if (value != null && value.Length > 128) value = value.Substring(0, 128);
                        private_sLib = value;
                        AjouteHistoriqueModification("private_sLib");
                    }
                }

            }

            // Accesseur en lecture de la rubriqe
            [BRIDATOAttributRubriqueBdd("LO_MEMO_SECTEUR_ACT", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 65536)]
            private System.String private_sSecteurAct = "";
            /// <summary>
            /// The largest limit in the class, 65536 characters, matching the LO_MEMO_SECTEUR_ACT
            /// tag. A 70000-character text keeps its first 65536 characters and loses 4464.
            /// </summary>
            public System.String sSecteurAct
            {
                get { return private_sSecteurAct; }
                set
                {

                    if (value == null) value = "";

                    if (value != private_sSecteurAct)
                    {

                        if (value != null && value.Length > 65536) value = value.Substring(0, 65536);
                        private_sSecteurAct = value;
                        AjouteHistoriqueModification("private_sSecteurAct");
                    }
                }

            }

            // Accesseur en lecture de la rubriqe
            [BRIDATOAttributRubriqueBdd("LO_SIEGE_ADR_1", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 64)]
            private System.String private_sSiegeAdr1 = "";
            /// <summary>
            /// Opens the LO_SIEGE_ group. ADR_1 and ADR_2 are separate 64-character columns, so an
            /// over-long first line is cut, not carried into the second.
            /// </summary>
            public System.String sSiegeAdr1
            {
                get { return private_sSiegeAdr1; }
                set
                {

                    if (value == null) value = "";

                    if (value != private_sSiegeAdr1)
                    {

                        if (value != null && value.Length > 64) value = value.Substring(0, 64);
                        private_sSiegeAdr1 = value;
                        AjouteHistoriqueModification("private_sSiegeAdr1");
                    }
                }

            }

            // Accesseur en lecture de la rubriqe
            [BRIDATOAttributRubriqueBdd("LO_SIEGE_ADR_2", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 64)]
            private System.String private_sSiegeAdr2 = "";
            /// <summary>
            /// Independent of sSiegeAdr1, so setting both lines records two modifications, one for
            /// each backing field name.
            /// </summary>
            public System.String sSiegeAdr2
            {
                get { return private_sSiegeAdr2; }
                set
                {

                    if (value == null) value = "";

                    if (value != private_sSiegeAdr2)
                    {

                        if (value != null && value.Length > 64) value = value.Substring(0, 64);
                        private_sSiegeAdr2 = value;
                        AjouteHistoriqueModification("private_sSiegeAdr2");
                    }
                }

            }

            // Accesseur en lecture de la rubriqe
            [BRIDATOAttributRubriqueBdd("LO_SIEGE_CP", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 9)]
            private System.String private_sSiegeCp = "";
            /// <summary>
            /// Held as text of at most 9 characters, so leading zeros survive and "0123456789" is
            /// stored as "012345678".
            /// </summary>
            public System.String sSiegeCp
            {
                get { return private_sSiegeCp; }
                set
                {

                    if (value == null) value = "";

                    if (value != private_sSiegeCp)
                    {

                        if (value != null && value.Length > 9) value = value.Substring(0, 9);
                        private_sSiegeCp = value;
                        AjouteHistoriqueModification("private_sSiegeCp");
                    }
                }

            }

            // Accesseur en lecture de la rubriqe
            [BRIDATOAttributRubriqueBdd("LO_SIEGE_BUREAU", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 35)]
            private System.String private_sSiegeBureau = "";
            /// <summary>
            /// Uses a 35-character limit, the same limit as sAdminBureau.
            /// </summary>
            public System.String sSiegeBureau
            {
                get { return private_sSiegeBureau; }
                set
                {

                    if (value == null) value = "";

                    if (value != private_sSiegeBureau)
                    {

                        if (value != null && value.Length > 35) value = value.Substring(0, 35);
                        private_sSiegeBureau = value;
                        AjouteHistoriqueModification("private_sSiegeBureau");
                    }
                }

            }

            // Accesseur en lecture de la rubriqe
            [BRIDATOAttributRubriqueBdd("LO_SIEGE_TEL", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 20)]
            private System.String private_sSiegeTel = "";
            /// <summary>
            /// Phone and fax values are plain text of up to 20 characters. No format or digit check
            /// happens here, so spaces and punctuation count toward the limit.
            /// </summary>
            public System.String sSiegeTel
            {
                get { return private_sSiegeTel; }
                set
                {

                    if (value == null) value = "";

                    if (value != private_sSiegeTel)
                    {

                        if (value != null && value.Length > 20) value = value.Substring(0, 20);
                        private_sSiegeTel = value;
                        AjouteHistoriqueModification("private_sSiegeTel");
                    }
                }

            }

            // Accesseur en lecture de la rubriqe
            [BRIDATOAttributRubriqueBdd("LO_SIEGE_FAX", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 20)]
            private System.String private_sSiegeFax = "";
            public System.String sSiegeFax
            {
                get { return private_sSiegeFax; }
                set
                {

                    if (value == null) value = "";

                    if (value != private_sSiegeFax)
                    {

                        if (value != null && value.Length > 20) value = value.Substring(0, 20);
                        private_sSiegeFax = value;
                        AjouteHistoriqueModification("private_sSiegeFax");
                    }
                }

            }

            // Accesseur en lecture de la rubriqe
            [BRIDATOAttributRubriqueBdd("LO_SITE_INTERNET", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 64)]
            private System.String private_sSiteInternet = "";
            /// <summary>
            /// At most 64 characters, and a longer value is truncated silently, with nothing
            /// returned to the caller.
            /// </summary>
            public System.String sSiteInternet
            {
                get { return private_sSiteInternet; }
                set
                {

                    if (value == null) value = "";

                    if (value != private_sSiteInternet)
                    {

                        if (value != null && value.Length > 64) value = value.Substring(0, 64);
                        private_sSiteInternet = value;
                        AjouteHistoriqueModification("private_sSiteInternet");
                    }
                }

            }

            // Accesseur en lecture de la rubriqe
            [BRIDATOAttributRubriqueBdd("LO_ADMIN_ADR_1", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 64)]
            private System.String private_sAdminAdr1 = "";
            /// <summary>
            /// Opens the LO_ADMIN_ group, which repeats the LO_SIEGE_ lengths field for field: 64,
            /// 64, 9, 35, 20 and 20. Nothing here copies one group into the other.
            /// </summary>
            public System.String sAdminAdr1
            {
                get { return private_sAdminAdr1; }
                set
                {

                    if (value == null) value = "";

                    if (value != private_sAdminAdr1)
                    {

                        if (value != null && value.Length > 64) value = value.Substring(0, 64);
                        private_sAdminAdr1 = value;
                        AjouteHistoriqueModification("private_sAdminAdr1");
                    }
                }

            }

            // Accesseur en lecture de la rubriqe
            [BRIDATOAttributRubriqueBdd("LO_ADMIN_ADR_2", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 64)]
            private System.String private_sAdminAdr2 = "";
            public System.String sAdminAdr2
            {
                get { return private_sAdminAdr2; }
                set
                {

                    if (value == null) value = "";

                    if (value != private_sAdminAdr2)
                    {

                        if (value != null && value.Length > 64) value = value.Substring(0, 64);
                        private_sAdminAdr2 = value;
                        AjouteHistoriqueModification("private_sAdminAdr2");
                    }
                }

            }

            // Accesseur en lecture de la rubriqe
            [BRIDATOAttributRubriqueBdd("LO_ADMIN_CP", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 9)]
            private System.String private_sAdminCp = "";
            /// <summary>
            /// Same rule as sSiegeCp: text of up to 9 characters, so leading zeros are kept.
            /// </summary>
            public System.String sAdminCp
            {
                get { return private_sAdminCp; }
                set
                {

                    if (value == null) value = "";

                    if (value != private_sAdminCp)
                    {

                        if (value != null && value.Length > 9) value = value.Substring(0, 9);
                        private_sAdminCp = value;
                        AjouteHistoriqueModification("private_sAdminCp");
                    }
                }

            }

            // Accesseur en lecture de la rubriqe
            [BRIDATOAttributRubriqueBdd("LO_ADMIN_BUREAU", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 35)]
            private System.String private_sAdminBureau = "";
            /// <summary>
            /// For example, a 40-character value keeps its first 35 characters.
            /// </summary>
            public System.String sAdminBureau
            {
                get { return private_sAdminBureau; }
                set
                {

                    if (value == null) value = "";

                    if (value != private_sAdminBureau)
                    {

                        if (value != null && value.Length > 35) value = value.Substring(0, 35);
                        private_sAdminBureau = value;
                        AjouteHistoriqueModification("private_sAdminBureau");
                    }
                }

            }

            // Accesseur en lecture de la rubriqe
            [BRIDATOAttributRubriqueBdd("LO_ADMIN_TEL", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 20)]
            private System.String private_sAdminTel = "";
            public System.String sAdminTel
            {
                get { return private_sAdminTel; }
                set
                {

                    if (value == null) value = "";

                    if (value != private_sAdminTel)
                    {

                        if (value != null && value.Length > 20) value = value.Substring(0, 20);
                        private_sAdminTel = value;
                        AjouteHistoriqueModification("private_sAdminTel");
                    }
                }

            }

            // Accesseur en lecture de la rubriqe
            [BRIDATOAttributRubriqueBdd("LO_ADMIN_FAX", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 20)]
            private System.String private_sAdminFax = "";
            /// <summary>
            /// The last column of the record. As in every setter here, the steps run in order: null
            /// check, comparison, truncation to 20, store, then the history call with the field
            /// name.
            /// </summary>
            public System.String sAdminFax
            {
                get { return private_sAdminFax; }
                set
                {

                    if (value == null) value = "";

                    if (value != private_sAdminFax)
                    {

                        if (value != null && value.Length > 20) value = value.Substring(0, 20);
                        private_sAdminFax = value;
                        AjouteHistoriqueModification("private_sAdminFax");
                    }
                }

            }
        }
		
}
