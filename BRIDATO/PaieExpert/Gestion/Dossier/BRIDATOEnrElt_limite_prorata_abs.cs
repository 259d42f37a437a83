/*
 * Maps one ELT_LIMITE_PRORATA_ABS row, a key plus the ELT_ID and MA_ID integers, to an object that
 * BRIDATOTableElt_limite_prorata_abs loads and saves. Each setter stores a value only when it
 * differs from the current one, then reports the backing field's name to
 * AjouteHistoriqueModification. The table's save method checks isPropertyModifiee("idId") to
 * reject a key change on a row read from the database.
 */
using System;
using BRIDATO.SQL;
namespace BRIDATO.PaieExpert.Gestion.Dossier
{ 
	[BRIDATOAttributTableBdd("ELT_LIMITE_PRORATA_ABS")]
	public class BRIDATOEnrElt_limite_prorata_abs: BRIDATOEnr
	{
		/// <summary>
		/// Primary key, also the value ToString returns.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("ELPA_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.NOTHING, true, false, 1, 0)]
		private int private_idId = 0;

		[BRIDATOAttributRubriqueBdd("ELT_ID", false, "0", true, false, 1, 0)]
		private int private_idElt = 0;

		[BRIDATOAttributRubriqueBdd("MA_ID", false, "0", true, false, 1, 0)]
		private int private_idMa = 0;		

		#region Constructeurs

		public BRIDATOEnrElt_limite_prorata_abs() : base()
		{
		}

		#endregion
	
		public override Type getTypeBRIDATOTable()
		{
			return typeof(BRIDATOTableElt_limite_prorata_abs);
		}
	

		public override string ToString()
		{
			return private_idId.ToString();
		}

		#region Accesseurs

		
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
	
		

		public int idElt
		{
			get { return private_idElt; }
			set
			{
				if (value != private_idElt)
				{
					private_idElt = value; 
					AjouteHistoriqueModification("private_idElt");
				}
			}
		}
		
		
		public int idMa
		{
			get { return private_idMa; }
			set
			{
				if (value != private_idMa)
				{
					private_idMa = value; 
					AjouteHistoriqueModification("private_idMa");
				}
			}
		}
		#endregion
	}
} // Fin namespace BRIDATO.PaieExpert.Gestion.Dossier
