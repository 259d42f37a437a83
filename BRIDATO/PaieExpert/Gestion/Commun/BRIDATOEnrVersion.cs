/*
 * Maps one row of VERSION, three Int32 columns, to an entity record and supplies the table class
 * that loads such records. The record's setters pass the changed private field's name to
 * AjouteHistoriqueModification only when the new value differs from the stored one.
 * getTypeBRIDATOTable and getTypeEnregistrement make the record and the table refer to each other.
 */
namespace BRIDATO.PaieExpert.Gestion.Commun
{
	using System;
	
	// ----------------------------------------------------------------------
    // ENTITE   : VERSION
    // ROLE     : ENRegistrement de la table VERSION
	// ----------------------------------------------------------------------
	[BRIDATO.SQL.BRIDATOAttributTableBdd("VERSION", false, false)]
	public class BRIDATOEnrVersion : BRIDATO.SQL.BRIDATOEnr
	{
		#region Mapping
		// ------------------ colonnes pour mapping de VERSION ----------------------
		
		[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("VER_ID_GLOBAL", true,BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN,true,false , 1 ,0)]
        private Int32	private_idIdGlobal;
		
		[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("VER_I_CALCUL_BULLETIN", false,BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN,true,false , 1 ,0)]
        private Int32	private_iCalculBulletin;
		
		[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("VER_I_CALCUL_DSN", false,BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN,true,false , 1 ,0)]
        private Int32	private_iCalculDsn;
		#endregion Mapping
		#region Constructeurs
		public BRIDATOEnrVersion() : base()
		{
		}
		#endregion Constructeurs
		#region Geter-Seter
		public override System.Type getTypeBRIDATOTable()
		{
   			return typeof(BRIDATOTableVersion);
		}
		public override String ToString()
		{
            return this.private_idIdGlobal.ToString();
		}
		public Int32 idIdGlobal
		{
			get { return private_idIdGlobal; }
			set { 
				  // Assigning the value already held does nothing, so setting an equal value
				  // leaves the modification history untouched.
				  if (value!=private_idIdGlobal){ private_idIdGlobal = value;AjouteHistoriqueModification("private_idIdGlobal");}
			      }
		}
		public Int32 iCalculBulletin
		{
			get { return private_iCalculBulletin; }
			set { 
				  if (value!=private_iCalculBulletin){ private_iCalculBulletin = value;AjouteHistoriqueModification("private_iCalculBulletin");}
			      }
		}
		public Int32 iCalculDsn
		{
			get { return private_iCalculDsn; }
			set { 
				  if (value!=private_iCalculDsn){ private_iCalculDsn = value;AjouteHistoriqueModification("private_iCalculDsn");}
			      }
		}
		#endregion Geter-Seter
	}

	/// <summary>
	/// Table accessor for VERSION rows; records are created as BRIDATOEnrVersion.
	/// </summary>
	internal class BRIDATOTableVersion : BRIDATO.SQL.BRIDATOTable<BRIDATOEnrVersion>
	{
		/// <summary>
		/// A call with only a connection binds to this overload rather than the optional-argument
		/// one below, because C# prefers the candidate that needs no default filled in; either way
		/// barchive ends up false.
		/// </summary>
		public BRIDATOTableVersion(BRIDATO.SQL.BRIDATOBddCnx bddcnx)
		: base(bddcnx, false)
		{
		}
		/// <summary>
		/// Only code inside this assembly can reach this overload to pass barchive as true.
		/// </summary>
		internal BRIDATOTableVersion(BRIDATO.SQL.BRIDATOBddCnx bddcnx, bool barchive = false)
		: base(bddcnx, barchive)
		{
		}
		protected override Type getTypeEnregistrement()
		{
			return typeof(BRIDATOEnrVersion);
		}
	}
}
