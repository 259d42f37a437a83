/*
 * Maps one ELT_COMPOSANT row to an object. Each private field carries a BRIDATOAttributRubriqueBdd
 * that names its column, and getTypeBRIDATOTable ties the record to BRIDATOTableElt_composant,
 * which loads and saves it. Every property setter assigns only when the new value differs from the
 * stored one, then passes the backing field's name to AjouteHistoriqueModification, so assigning
 * an equal value leaves the change history untouched. The two string setters turn null into an
 * empty string and cut longer text to 16 and 45 characters, the same numbers as the last argument
 * of their column attributes.
 */
using System;
using BRIDATO.SQL;
namespace BRIDATO.PaieExpert.Gestion.Dossier
{ 
	[BRIDATOAttributTableBdd("ELT_COMPOSANT")]
	public class BRIDATOEnrElt_composant: BRIDATOEnr
	{
		/// <summary>
		/// Primary key; ToString returns it, and the table class sorts loaded records by it.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("EC_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.NOTHING, true, false, 1, 0)]
		private int private_idId = 0;

		[BRIDATOAttributRubriqueBdd("ELT_ID", false, "0", true, false, 1, 0)]
		private int private_idElt = 0;

		[BRIDATOAttributRubriqueBdd("REF_ID", false, "0", true, false, 1, 0)]
		private int private_idRef = 0;

		/// <summary>
		/// Nullable, so a row with no entered value reads back as null rather than 0. In the
		/// setter, null compared with null counts as equal and records nothing.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("EC_R_VALEUR_SAISIE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, true, 1, 0)]
		private double? private_rValeusaisie = null;

		[BRIDATOAttributRubriqueBdd("EC_I_INCLURE_EXCLURE", false, "1", true, false, 1, 0)]
		private int private_iInclureExclure = 0;

		[BRIDATOAttributRubriqueBdd("GRI_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NOTHING, true, false, 1, 16)]
		private string private_sGriCode = "";

		[BRIDATOAttributRubriqueBdd("EC_REF_LIBELLE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NOTHING, true, false, 8, 45)]
		private string private_sRefLibelle = "";

		#region Constructeurs

		public BRIDATOEnrElt_composant() : base()
		{
		}

		#endregion
	
		public override Type getTypeBRIDATOTable()
		{
			return typeof(BRIDATOTableElt_composant);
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
	
		

		public int idRef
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
	
		
		
		public double? rValeusaisie
		{
			get { return private_rValeusaisie; }
			set
			{
				if (value != private_rValeusaisie)
				{
					private_rValeusaisie = value; 
					AjouteHistoriqueModification("private_rValeusaisie");
				}
			}
		}
	
		

		public int iInclureExclure
		{
			get { return private_iInclureExclure; }
			set
			{
				if (value != private_iInclureExclure)
				{
					private_iInclureExclure = value; 
					AjouteHistoriqueModification("private_iInclureExclure");
				}
			}
		}
	
		
		
		public string sGriCode
		{
			get { return private_sGriCode; }
			set
			{
				// Null is normalised before the comparison, so setting null on a code that is
				// already empty records no change.
				if (string.IsNullOrEmpty(value)) value = "";
				if (value != private_sGriCode)
				{
					// Example: a 20-character code keeps only its first 16 characters.
					if (!string.IsNullOrEmpty(value) && value.Length > 16) value = value.Substring(0, 16);
					private_sGriCode = value; 
					AjouteHistoriqueModification("private_sGriCode");
				}
			}
		}
	
		
		
		public string sRefLibelle
		{
			get { return private_sRefLibelle; }
			set
			{
				if (string.IsNullOrEmpty(value)) value = "";
				if (value != private_sRefLibelle)
				{
					// Example: a 50-character label is stored as its first 45 characters.
					if (!string.IsNullOrEmpty(value) && value.Length > 45) value = value.Substring(0, 45);
					private_sRefLibelle = value; 
					AjouteHistoriqueModification("private_sRefLibelle");
				}
			}
		}
	
		#endregion

		
	}
} // Fin namespace BRIDATO.PaieExpert.Gestion.Dossier
