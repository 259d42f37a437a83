/*
 * Pairs the TYPE_EXONERATION record with its internal table class, each returning the other's
 * type, and gives the record an id, a code and a label. The code and label setters turn null into
 * "", keep at most 2 and 100 characters, and pass the name of a changed field to
 * AjouteHistoriqueModification.
 */
namespace BRIDATO.PaieExpert.Gestion.Commun
{
	using System;
	using System.Runtime.ConstrainedExecution;
	using BRIDATO;
	using BRIDATO.SQL;

	internal class BRIDATOTableType_exoneration : BRIDATOTable<BRIDATOEnrType_exoneration>
	{
		public BRIDATOTableType_exoneration(BRIDATOBddCnx bddcnx) : base(bddcnx, false)
		{
		}

		/// <summary>
		/// Reached only when barchive is passed explicitly. A single-argument call binds to the
		/// public constructor.
		/// </summary>
		internal BRIDATOTableType_exoneration(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive)
		{
		}
		protected override Type getTypeEnregistrement()
		{
			return typeof(BRIDATOEnrType_exoneration);
		}
	}

	[BRIDATOAttributTableBdd("TYPE_EXONERATION",false, false )]
	public class BRIDATOEnrType_exoneration : BRIDATOEnr
	{
		[BRIDATOAttributRubriqueBdd("TEX_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.EmptyString, true, false, 5, 0)] 			private	int			private_idId;
		[BRIDATOAttributRubriqueBdd("TEX_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.EmptyString, true, false, 5, 2)] 			private	string			private_sCode			="";
		[BRIDATOAttributRubriqueBdd("TEX_LIB", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.EmptyString, true, false, 5, 100)] 			private	string			private_sLib			="";

		public BRIDATOEnrType_exoneration()
		{
			
		}
		public override Type getTypeBRIDATOTable()
		{
			return typeof(BRIDATOTableType_exoneration);
		}
		/// <summary>
		/// Conversion de l'enregistrement en chaîne de caractères.
		/// </summary>
		public override string ToString()
		{
			return private_idId.ToString();
		}
		public int idId
		{
			set { if (value != private_idId)  { private_idId = value;  AjouteHistoriqueModification("private_idId");  } }
			get { return private_idId; }
		}
		public string sCode
		{
			set { 
				if (string.IsNullOrEmpty(value))
				{ value = "";  }
				if (value != private_sCode) 
				{
					// Two-character cap: "ABC" is stored as "AB", so codes that differ only after
					// their second character end up equal.
					if (!string.IsNullOrEmpty(value) && value.Length > 2)
					{ value = value.Substring(0, 2); }
					private_sCode = value; 
					AjouteHistoriqueModification("private_sCode"); 
				} 
			}
			get { return private_sCode; }
		}
		public string sLib
		{
			set { 
				if (string.IsNullOrEmpty(value))
				{ value = "";  }
				if (value != private_sLib) 
				{
					// A label longer than 100 characters keeps its first 100. Null or "" clears it
					// to "".
					if (!string.IsNullOrEmpty(value) && value.Length > 100)
					{ value = value.Substring(0, 100); }
					private_sLib = value; 
					AjouteHistoriqueModification("private_sLib"); 
				} 
			}
			get { return private_sLib; }
		}

	}

}
