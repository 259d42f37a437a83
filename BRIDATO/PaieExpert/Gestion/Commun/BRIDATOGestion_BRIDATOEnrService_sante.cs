/*
 * Defines the record for SERVICE_SANTE rows and the internal table class that handles it, each
 * naming the other's type: the table's getTypeEnregistrement returns the record type, and the
 * record's getTypeBRIDATOTable returns the table type. The record binds eight fields to columns
 * through attributes. Its properties share one pattern: null becomes "", text is cut to the
 * attribute's size, and a changed value is passed by field name to AjouteHistoriqueModification.
 */
namespace BRIDATO.PaieExpert.Gestion.Commun
{
	using System;
	using System.Runtime.ConstrainedExecution;
	using BRIDATO;
	using BRIDATO.SQL;

	internal class BRIDATOTableService_sante : BRIDATOTable<BRIDATOEnrService_sante>
	{
		/// <summary>
		/// Passes false as the base flag, so callers with only a connection get this form.
		/// </summary>
		public BRIDATOTableService_sante(BRIDATOBddCnx bddcnx) : base(bddcnx, false)
		{
		}

		/// <summary>
		/// With barchive optional, a call giving only bddcnx picks the public constructor above,
		/// because C# prefers the overload that needs no omitted default. This one is reached only
		/// when the flag is written out.
		/// </summary>
		internal BRIDATOTableService_sante(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive)
		{
		}
		protected override Type getTypeEnregistrement()
		{
			return typeof(BRIDATOEnrService_sante);
		}
	}

	[BRIDATOAttributTableBdd("SERVICE_SANTE",false, false )]
	public class BRIDATOEnrService_sante : BRIDATOEnr
	{
		/// <summary>
		/// Unlike RUBRIQUE's id, the default text here is the EmptyString constant rather than "0".
		/// </summary>
		[BRIDATOAttributRubriqueBdd("SERV_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.EmptyString, true, false, 1, 0)] 			private	int			private_idId;
		[BRIDATOAttributRubriqueBdd("SERV_UR", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.EmptyString, true, false, 1, 3)] 			private	string			private_sUr			="";
		[BRIDATOAttributRubriqueBdd("SERV_MT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.EmptyString, true, false, 1, 5)] 			private	string			private_sMt			="";
		[BRIDATOAttributRubriqueBdd("SERV_LIB", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.EmptyString, true, false, 1, 70)] 			private	string			private_sLib			="";
		[BRIDATOAttributRubriqueBdd("SERV_ADR", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.EmptyString, true, false, 1, 50)] 			private	string			private_sAdr			="";
		[BRIDATOAttributRubriqueBdd("SERV_ADR2", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.EmptyString, true, false, 1, 50)] 			private	string			private_sAdr2			="";
		[BRIDATOAttributRubriqueBdd("SERV_CP", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.EmptyString, true, false, 1, 5)] 			private	string			private_sCp			="";
		[BRIDATOAttributRubriqueBdd("SERV_BUR", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.EmptyString, true, false, 1, 50)] 			private	string			private_sBur			="";

		public BRIDATOEnrService_sante()
		{
			
		}
		public override Type getTypeBRIDATOTable()
		{
			return typeof(BRIDATOTableService_sante);
		}
		/// <summary>
		/// Conversion de l'enregistrement en chaîne de caractères.
		/// </summary>
		public override string ToString()
		{
			// Shows only the number, so records differing in every other column print alike.
			return private_idId.ToString();
		}
		public int idId
		{
			set { if (value != private_idId)  { private_idId = value;  AjouteHistoriqueModification("private_idId");  } }
			get { return private_idId; }
		}
		public string sUr
		{
			set { 
				if (string.IsNullOrEmpty(value))
				{ value = "";  }
				if (value != private_sUr) 
				{
					// Three-character cap: "ABCD" is stored as "ABC".
					if (!string.IsNullOrEmpty(value) && value.Length > 3)
					{ value = value.Substring(0, 3); }
					private_sUr = value; 
					AjouteHistoriqueModification("private_sUr"); 
				} 
			}
			get { return private_sUr; }
		}
		public string sMt
		{
			set { 
				if (string.IsNullOrEmpty(value))
				{ value = "";  }
				if (value != private_sMt) 
				{
					if (!string.IsNullOrEmpty(value) && value.Length > 5)
					{ value = value.Substring(0, 5); }
					private_sMt = value; 
					AjouteHistoriqueModification("private_sMt"); 
				} 
			}
			get { return private_sMt; }
		}
		public string sLib
		{
			set { 
				if (string.IsNullOrEmpty(value))
				{ value = "";  }
				if (value != private_sLib) 
				{
					if (!string.IsNullOrEmpty(value) && value.Length > 70)
					{ value = value.Substring(0, 70); }
					private_sLib = value; 
					AjouteHistoriqueModification("private_sLib"); 
				} 
			}
			get { return private_sLib; }
		}
		public string sAdr
		{
			set { 
				if (string.IsNullOrEmpty(value))
				{ value = "";  }
				if (value != private_sAdr) 
				{
					if (!string.IsNullOrEmpty(value) && value.Length > 50)
					{ value = value.Substring(0, 50); }
					private_sAdr = value; 
					AjouteHistoriqueModification("private_sAdr"); 
				} 
			}
			get { return private_sAdr; }
		}
		public string sAdr2
		{
			set { 
				if (string.IsNullOrEmpty(value))
				{ value = "";  }
				if (value != private_sAdr2) 
				{
					if (!string.IsNullOrEmpty(value) && value.Length > 50)
					{ value = value.Substring(0, 50); }
					private_sAdr2 = value; 
					AjouteHistoriqueModification("private_sAdr2"); 
				} 
			}
			get { return private_sAdr2; }
		}
		public string sCp
		{
			set { 
				if (string.IsNullOrEmpty(value))
				{ value = "";  }
				if (value != private_sCp) 
				{
					// Five-character cap: "750011" is stored as "75001", and the extra digit is
					// dropped without notice.
					if (!string.IsNullOrEmpty(value) && value.Length > 5)
					{ value = value.Substring(0, 5); }
					private_sCp = value; 
					AjouteHistoriqueModification("private_sCp"); 
				} 
			}
			get { return private_sCp; }
		}
		public string sBur
		{
			set { 
				if (string.IsNullOrEmpty(value))
				{ value = "";  }
				if (value != private_sBur) 
				{
					// The office name shares the 50-character cap of the two address lines.
					if (!string.IsNullOrEmpty(value) && value.Length > 50)
					{ value = value.Substring(0, 50); }
					private_sBur = value; 
					AjouteHistoriqueModification("private_sBur"); 
				} 
			}
			get { return private_sBur; }
		}

	}

}
