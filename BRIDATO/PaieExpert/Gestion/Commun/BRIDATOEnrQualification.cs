/*
 * Describes one row of the QUALIFICATION table: an int id, a PC code, a code and a label, each
 * tied to a column by an attribute. A unique index is declared on the code together with the PC
 * code. Each setter records a change through AjouteHistoriqueModification only when the new value
 * differs from the stored one. The string setters also turn null into an empty string and cut the
 * value to a fixed length.
 */
using System;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using BRIDATO.SQL;
using Bridato.UtilsDivers;
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;

namespace BRIDATO
{
	namespace PaieExpert
	{
		namespace Gestion
		{
			namespace Commun
			{

			#region Classe métier
			/// <summary>
			/// Declares the unique key CLEUNIQUE on QUAL_CODE with PC_CODE.
			/// BRIDATOTableQualification checks the same pair before it saves.
			/// </summary>
			[BRIDATOAttributTableBdd("QUALIFICATION", false, false)]
			[KbmIndexDefCompletAttribute("CLEUNIQUE", IndexOption.Unique, "QUAL_CODE", new string[] { "PC_CODE" })]
			public class BRIDATOEnrQualification : BRIDATOEnr
			{
				[BRIDATOAttributRubriqueBdd("QUAL_ID", true, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 0)]
				private int private_idId;
				[BRIDATOAttributRubriqueBdd("PC_CODE", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 20)]
				private string private_sPcCode = "";
				[BRIDATOAttributRubriqueBdd("QUAL_CODE", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 32)]
				private string private_sCode = "";
				[BRIDATOAttributRubriqueBdd("QUAL_LIB", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 100)]
				private string private_sLib = "";

				public BRIDATOEnrQualification() : base()
				{
				}

				public override Type getTypeBRIDATOTable()
				{
					return typeof (BRIDATOTableQualification);
				}

				// Returns the id, for example "7", not the code or the label.
				public override string ToString()
				{
					return this.idId.ToString();
				}

				public int idId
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

				public string sPcCode
				{
					get { return private_sPcCode; }
					set
					{
						// A null value is stored as "", so the getter never returns null.
						if (string.IsNullOrEmpty(value))
							value = "";
						if (value != private_sPcCode)
						{
							// The value is compared before it is cut, so a 25-character value
							// whose first 20 characters equal the stored value still counts as a
							// change. Example: a 25-character code is stored as its first 20
							// characters.
							if (!string.IsNullOrEmpty(value) && value.Length > 20)
								value = value.Substring(0, 20);
							private_sPcCode = value;
							AjouteHistoriqueModification("private_sPcCode");
						}
					}
				}

				public string sCode
				{
					get { return private_sCode; }
					set
					{
						if (string.IsNullOrEmpty(value))
							value = "";
						if (value != private_sCode)
						{
							if (!string.IsNullOrEmpty(value) && value.Length > 32)
								value = value.Substring(0, 32);
							private_sCode = value;
							AjouteHistoriqueModification("private_sCode");
						}
					}
				}

				public string sLib
				{
					get { return private_sLib; }
					set
					{
						if (string.IsNullOrEmpty(value))
							value = "";
						if (value != private_sLib)
						{
							if (!string.IsNullOrEmpty(value) && value.Length > 100)
								value = value.Substring(0, 100);
							private_sLib = value;
							AjouteHistoriqueModification("private_sLib");
						}
					}
				}
			}
			#endregion
			}
		}
	}
}
