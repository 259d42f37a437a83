/*
 * Holds one LISTE_DSN row as a record for the BRIDATOEnr base, linked to BRIDATOTableListe_dsn
 * through getTypeBRIDATOTable. Two integer columns sit beside three text columns that are cut to
 * 50, 14 and 200 characters. Each setter ignores an unchanged value, and otherwise stores it and
 * passes the backing field's name to AjouteHistoriqueModification. The text setters map null to ""
 * before anything else.
 */
using System;

using BRIDATO.SQL;
// Enregistrement de la table LISTE_DSN
namespace BRIDATO.PaieExpert.Gestion.Commun
{
    // Représente la table SQL
    [BRIDATOAttributTableBdd("LISTE_DSN", false, false)]
    		public class BRIDATOEnrListe_dsn : BRIDATOEnr
    {
        // Constructeur de la classe
        public BRIDATOEnrListe_dsn()
		{
		}
		// Surcharge de la classe BRIDATOEnr
		public override Type getTypeBRIDATOTable() { return typeof(BRIDATOTableListe_dsn);  }

        // Affichage
		public override System.String ToString() { return private_idId.ToString(); }

			// Accesseur en lecture de la rubriqe
            [BRIDATOAttributRubriqueBdd("LD_ID", true, "0", true, false, 1, 0)]
			private System.Int32 private_idId = 0;
			/// <summary>
			/// ToString returns this id as text. Its tag has true as the second argument, the only
			/// one in this record, and gives "0" as its third argument.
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
            [BRIDATOAttributRubriqueBdd("LD_I_PHASE", false, "0", true, false, 1, 0)]
            private System.Int32 private_iPhase = 0 ;
            /// <summary>
            /// The field starts at 0, matching the tag's "0", so a fresh record already holds that
            /// phase and setting 0 records no change.
            /// </summary>
            public System.Int32 iPhase
            {
                get { return private_iPhase; }
                set
                {
                    if (value != private_iPhase)
                    {

                        private_iPhase = value;
                        AjouteHistoriqueModification("private_iPhase");
                    }
                }

            }

            // Accesseur en lecture de la rubriqe
            [BRIDATOAttributRubriqueBdd("LD_DATATYPE", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 50)]
            private System.String private_sDatatype = "";
            /// <summary>
            /// Capped at 50 characters, so a 60-character value keeps its first 50.
            /// </summary>
            public System.String sDatatype
            {
                get { return private_sDatatype; }
                set
                {

                    if (value == null) value = "";

                    if (value != private_sDatatype)
                    {

                        if (value != null && value.Length > 50) value = value.Substring(0, 50);
                        private_sDatatype = value;
                        AjouteHistoriqueModification("private_sDatatype");
                    }
                }

            }

            // Accesseur en lecture de la rubriqe
            [BRIDATOAttributRubriqueBdd("LD_VALEUR", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 14)]
            private System.String private_sValeur = "";
            /// <summary>
            /// Kept as text of at most 14 characters rather than as a number, so "123456789012345"
            /// is stored as "12345678901234" and leading zeros are preserved.
            /// </summary>
            public System.String sValeur
            {
                get { return private_sValeur; }
                set
                {

                    if (value == null) value = "";

                    if (value != private_sValeur)
                    {

                        if (value != null && value.Length > 14) value = value.Substring(0, 14);
                        private_sValeur = value;
                        AjouteHistoriqueModification("private_sValeur");
                    }
                }

            }

            // Accesseur en lecture de la rubriqe
            [BRIDATOAttributRubriqueBdd("LD_LIB", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 200)]
            private System.String private_sLib = "";
            /// <summary>
            /// The longest text in this record, up to 200 characters, and the change test runs on
            /// the untruncated value.
            /// </summary>
            public System.String sLib
            {
                get { return private_sLib; }
                set
                {

                    if (value == null) value = "";

                    if (value != private_sLib)
                    {

                        if (value != null && value.Length > 200) value = value.Substring(0, 200);
                        private_sLib = value;
                        AjouteHistoriqueModification("private_sLib");
                    }
                }

            }
        }
		
}
