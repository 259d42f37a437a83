/*
 * Holds one LIBELLE_DUCS row as an in-memory record for the BRIDATOEnr base, and
 * getTypeBRIDATOTable names BRIDATOTableLibelle_ducs as its table type. Each column is a private
 * field tagged with its column name and wrapped by a public property. Every setter does the same
 * thing: an unchanged value is ignored, and any other value is stored and the backing field's name
 * is passed to AjouteHistoriqueModification. String setters also turn null into an empty string
 * and cut the text to the length given as the tag's last argument.
 */
using System;

using BRIDATO.SQL;
// Enregistrement de la table LIBELLE_DUCS
namespace BRIDATO.PaieExpert.Gestion.Commun
{
    // Représente la table SQL
    [BRIDATOAttributTableBdd("LIBELLE_DUCS", false, false)]
    		public class BRIDATOEnrLibelle_ducs : BRIDATOEnr
		{
			// Constructeur de la classe
			public BRIDATOEnrLibelle_ducs()
			{
			}
			// Surcharge de la classe BRIDATOEnr
			public override Type getTypeBRIDATOTable() { return typeof(BRIDATOTableLibelle_ducs);  }

			// Affichage
			public override System.String ToString() { return private_idId.ToString(); }

			// Accesseur en lecture de la rubriqe
            [BRIDATOAttributRubriqueBdd("LD_ID", true, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 0)]
            private System.Int32 private_idId = 0;
			/// <summary>
			/// ToString returns this integer, so a record with idId 15 displays as "15". Its LD_ID
			/// tag is the only one in this class with true as the second argument.
			/// </summary>
			public System.Int32 idId
			{
				get { return private_idId; }
				set
				{
					if (value != private_idId)
					{

						private_idId = value;
						// The field is updated before this call, so AjouteHistoriqueModification
						// already sees the new value, and it receives the backing field's name
						// rather than the property's name.
						AjouteHistoriqueModification("private_idId");
					}
				}

			}
            // Accesseur en lecture de la rubriqe
            [BRIDATOAttributRubriqueBdd("TB_CODE", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 10)]
            private System.String private_sTbCode = "";
            public System.String sTbCode
            {
                get { return private_sTbCode; }
                set
                {

                    // Null is mapped to "" first, so this setter never stores null, and assigning
                    // null over an empty code counts as no change.
                    if (value == null) value = "";

                    // The change test uses the untruncated text: with "ABCDEFGHIJ" stored,
                    // assigning "ABCDEFGHIJK" passes here, is cut back to "ABCDEFGHIJ" and still
                    // records a modification.
                    if (value != private_sTbCode)
                    {

                        // Keeps at most 10 characters, the last argument of the TB_CODE tag, so a
                        // 12-character code keeps its first 10.
                        if (value != null && value.Length > 10) value = value.Substring(0, 10);
                        private_sTbCode = value;
                        AjouteHistoriqueModification("private_sTbCode");
                    }
                }

            }

            // Accesseur en lecture de la rubriqe
            [BRIDATOAttributRubriqueBdd("LD_CODE", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 7)]
            private System.String private_sCode = "";
            public System.String sCode
            {
                get { return private_sCode; }
                set
                {

                    if (value == null) value = "";

                    if (value != private_sCode)
                    {

                        // Cut to 7 characters, matching the LD_CODE tag, so "1234567890" is stored
                        // as "1234567".
                        if (value != null && value.Length > 7) value = value.Substring(0, 7);
                        private_sCode = value;
                        AjouteHistoriqueModification("private_sCode");
                    }
                }

            }

            // Accesseur en lecture de la rubriqe
            [BRIDATOAttributRubriqueBdd("LD_LIB", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 32)]
            private System.String private_sLib = "";
            public System.String sLib
            {
                get { return private_sLib; }
                set
                {

                    if (value == null) value = "";

                    if (value != private_sLib)
                    {

                        // Labels longer than 32 characters lose their tail, with no signal to the
                        // caller.
                        if (value != null && value.Length > 32) value = value.Substring(0, 32);
                        private_sLib = value;
                        AjouteHistoriqueModification("private_sLib");
                    }
                }

            }

            // Accesseur en lecture de la rubriqe
            [BRIDATOAttributRubriqueBdd("LD_FORMAT", false, "A", true, false, 1, 1)]
            private System.String private_sFormat = "";
            /// <summary>
            /// A single-character column, so "AB" is stored as "A". The tag's default argument is
            /// "A", while the field itself starts as an empty string.
            /// </summary>
            public System.String sFormat
            {
                get { return private_sFormat; }
                set
                {

                    if (value == null) value = "";

                    if (value != private_sFormat)
                    {

                        if (value != null && value.Length > 1) value = value.Substring(0, 1);
                        private_sFormat = value;
                        AjouteHistoriqueModification("private_sFormat");
                    }
                }

            }

            // Accesseur en lecture de la rubriqe
            [BRIDATOAttributRubriqueBdd("LD_B_PLAF", false, "false", true, false, 1, 0)]
            private System.Boolean private_bPlaf = false;
            /// <summary>
            /// Boolean flags need no null or length handling, so only a switch between true and
            /// false reaches AjouteHistoriqueModification.
            /// </summary>
            public System.Boolean bPlaf
            {
                get { return private_bPlaf; }
                set
                {
                    if (value != private_bPlaf)
                    {

                        private_bPlaf = value;
                        AjouteHistoriqueModification("private_bPlaf");
                    }
                }

            }
            // Accesseur en lecture de la rubriqe
            [BRIDATOAttributRubriqueBdd("LD_B_DEPLAF", false, "false", true, false, 1, 0)]
            private System.Boolean private_bDeplaf = false;
            /// <summary>
            /// This flag is independent of bPlaf, and nothing here stops both flags being true.
            /// </summary>
            public System.Boolean bDeplaf
            {
                get { return private_bDeplaf; }
                set
                {
                    if (value != private_bDeplaf)
                    {

                        private_bDeplaf = value;
                        AjouteHistoriqueModification("private_bDeplaf");
                    }
                }

            }
            // Accesseur en lecture de la rubriqe
            [BRIDATOAttributRubriqueBdd("LD_I_VERSION_CAISSE", false, "0", true, false, 1, 0)]
            private System.Int32 private_iVersionCaisse= 0;
            /// <summary>
            /// The field starts at 0, matching the "0" in its tag, so setting 0 on a fresh record
            /// records nothing.
            /// </summary>
            public System.Int32 iVersionCaisse
            {
                get { return private_iVersionCaisse; }
                set
                {
                    if (value != private_iVersionCaisse)
                    {

                        private_iVersionCaisse = value;
                        AjouteHistoriqueModification("private_iVersionCaisse");
                    }
                }

            }
        }
		
}
