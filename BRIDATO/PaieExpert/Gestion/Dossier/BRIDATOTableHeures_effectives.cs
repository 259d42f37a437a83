/*
 * Maps the HEURES_EFFECTIVES table to a table class, which queries, saves and deletes hour rows by
 * contract or establishment, and to a record class whose columns are described by attributes.
 * Queries go through the base SQLSelectEnregistrements, given either a WHERE fragment or sample
 * records, and each method returns the inherited enregistrements array right after its select.
 * SauvegarderHeureEffective chains a one-day lookup, an update or delete, and an insert, so that
 * one row remains for a contract and date. Each record setter logs its field through
 * AjouteHistoriqueModification only when the value changes.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	
	/// <summary>
	///  Classe collection de table : HEURES_EFFECTIVES
	/// </summary>
	
	internal class BRIDATOTableHeures_effectives : BRIDATO.SQL.BRIDATOTable<BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrHeures_effectives>
	{
		
		/// <summary>
		/// Constructeur de la classe BRIDATOTableHeures_effectives
		/// </summary>
		/// <param name="bddcnx">connexion format BRIDATO</param>
		
		public BRIDATOTableHeures_effectives(BRIDATO.SQL.BRIDATOBddCnx bddcnx):base(bddcnx){ }
		
		/// <summary>
		/// Constructeur de la classe BRIDATOTableHeures_effectives
		/// </summary>
		/// <param name="bddcnx">connexion format BRIDATO</param>
		/// <param name="barchive">table archive ?</param>
		
		internal BRIDATOTableHeures_effectives(BRIDATO.SQL.BRIDATOBddCnx bddcnx, bool barchive = false):base(bddcnx, barchive){}
		
		/// <summary>
		/// Type enregistrement.
		/// </summary>
		/// <returns>type de la classe enregistrement associée</returns>
		
		protected override Type getTypeEnregistrement() { return typeof(BRIDATOEnrHeures_effectives); }
		
		#region table liées

		/// <summary>
		/// Reads the linked rows stored under the key "contrats", the same name given in the
		/// foreign-key attribute on private_oContrat, and casts each one to a contract record.
		/// </summary>
		public BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrContrat[] contrats
		{
			get{
				return (BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrContrat[])(from BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrContrat o in getArrayTableLie("contrats") select (BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrContrat)o).ToArray();
			}
		}
		
		#endregion

		#region Méthodes

		public BRIDATOEnrHeures_effectives[] RecupererHeuresEffectivesContrat(int cttId)
		{
			// cttId is an int, so the concatenated condition holds only digits and an optional
			// minus sign. It returns every row of the contract, with no date limit.
			base.SQLSelectEnregistrements("HEURES_EFFECTIVES.CTT_ID=" + cttId.ToString());
			return enregistrements;
		}

		public BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrHeures_effectives[] RecupererHeuresEffectivesContrat(int cttId, string dateDebut, string dateFin)
		{
			// Both bounds are quoted but not reformatted, so they must already match how HEFF_DATE
			// is stored. BETWEEN includes both ends, so passing the same date twice selects that
			// single day.
			base.SQLSelectEnregistrements($"HEURES_EFFECTIVES.CTT_ID={cttId}" +
											" AND HEFF_DATE between " + outilSQL.Quote(dateDebut) + " AND " + outilSQL.Quote(dateFin));
			return enregistrements;
		}

		public BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrHeures_effectives[] RecupererHeuresEffectivesContrats(DateTime dateDeb, BRIDATOEnrContrat[] tabContrats, Int32 inbjour)
		{
			// The end is dateDeb plus inbjour days, and both ends are inclusive. For example, 1
			// March with inbjour 6 ends on 7 March, which covers seven days.
			DateTime dateFin = dateDeb.AddDays(inbjour);
			return RecupererHeuresEffectivesContrats(tabContrats, dateDeb, dateFin);
		}

		public BRIDATOEnrHeures_effectives[] RecupererHeuresEffectivesContrats(IEnumerable<BRIDATOEnrContrat> ctts, DateTime dateDebut, DateTime dateFin)
		{
			if (ctts.Count() == 0) return new BRIDATOEnrHeures_effectives[0];

			// The "yyyyMMdd" format drops the time of day, so any DateTime maps to its calendar
			// day string.
			string db = dateDebut.ToString("yyyyMMdd");
			string df = dateFin.ToString("yyyyMMdd");
			// Builds the IN condition on CTT_ID from the idId of each contract.
			string s1 = outilSQL.construitConditionIn(ctts.Select(T => T.idId).ToArray(), "HEURES_EFFECTIVES.CTT_ID");
			string c = "";
			c += "  (HEFF_DATE between " + outilSQL.Quote(db) + " AND " + outilSQL.Quote(df);
			c += ") AND ( " + s1 + " ) ";
			base.SQLSelectEnregistrements(c);
			return enregistrements;
		}

		public BRIDATOEnrHeures_effectives[] RecupererHeuresEffectivesEtab(int etabId)
		{
			// Builds a chain of sample records (hour, contract, establishment) in which only the
			// establishment id is set, and passes it to the base select overload that takes
			// records.
			BRIDATOEnrHeures_effectives enrPivotHeff = new BRIDATOEnrHeures_effectives();
			enrPivotHeff.oContrat = new BRIDATOEnrContrat();
			enrPivotHeff.oContrat.oEtablissement = new BRIDATOEnrEtablissement();
			enrPivotHeff.oContrat.oEtablissement.idId = etabId;
			base.SQLSelectEnregistrements(new BRIDATOEnrHeures_effectives[] { enrPivotHeff });
			return enregistrements;
		}

		public BRIDATOEnrHeures_effectives[] RecupererHeuresEffectivesEtab(int etabId, string dateDebut, string dateFin)
		{
			BRIDATOEnrHeures_effectives enrPivotHeff = new BRIDATOEnrHeures_effectives();
			enrPivotHeff.oContrat = new BRIDATOEnrContrat();
			enrPivotHeff.oContrat.oEtablissement = new BRIDATOEnrEtablissement();
			enrPivotHeff.oContrat.oEtablissement.idId = etabId;
			base.SQLSelectEnregistrements(new BRIDATOEnrHeures_effectives[] { enrPivotHeff });
			// The date filter runs in memory after all rows of the establishment are loaded. The
			// row dates and both bounds are parsed as nullable HFrancaisCourt dates. A lifted
			// comparison with null is false, so a row whose date fails to parse, or any failed
			// bound, drops every row.
			var result = enregistrements.Select(H => H)
					.Where(H => BRIDATO.Util.BRIDATODate.DateChaineVersDateTimeNullable(H.dDate, BRIDATO.Util.BRIDATODate.Format.HFrancaisCourt) >= BRIDATO.Util.BRIDATODate.DateChaineVersDateTimeNullable(dateDebut, BRIDATO.Util.BRIDATODate.Format.HFrancaisCourt)
						&& BRIDATO.Util.BRIDATODate.DateChaineVersDateTimeNullable(H.dDate, BRIDATO.Util.BRIDATODate.Format.HFrancaisCourt) <= BRIDATO.Util.BRIDATODate.DateChaineVersDateTimeNullable(dateFin, BRIDATO.Util.BRIDATODate.Format.HFrancaisCourt));
			return result.ToArray();
		}

		/// <summary>
		/// Sauvegarder l'heure effective. Si plusieurs heures effectives existes (même date) elles sont supprimées.
		/// </summary>
		public BRIDATOEnrHeures_effectives SauvegarderHeureEffective(int cttId, string date, double rDuree)
		{
			// Clamps the duration to 0–24. For example, -2 becomes 0, 30 becomes 24, and 7.5 stays
			// 7.5.
			rDuree = Math.Max(rDuree, 0);
			rDuree = Math.Min(rDuree, 24);
			// Same date as both bounds, so this is a one-day lookup for the contract.
			BRIDATOEnrHeures_effectives[] heuresEffectives = this.RecupererHeuresEffectivesContrat(cttId, date, date);
			// Exactly one row: it is updated in place and keeps its HEFF_ID.
			if (heuresEffectives.Length == 1)
			{
				heuresEffectives[0].rHeures = rDuree;
				return this.SauvegardeEnregistrement(heuresEffectives[0]);
			}
			else if (heuresEffectives.Length > 1)
			{
				// Duplicates are all deleted, and control falls through to insert one fresh row.
				// When no row exists, control goes straight to the insert.
				this.DeleteEnregistrements(heuresEffectives);
			}

			// A contract table on the same connection loads the contract by id, so that the new
			// row carries its foreign key.
			var tableContrat = new BRIDATOTableContrat(base.cnx);

			BRIDATOEnrHeures_effectives heureEffective = new BRIDATOEnrHeures_effectives();
			// The dDate setter throws BRIDATOEnrExceptionDateInvalide when a non-empty date is not
			// valid HFrancaisCourt. By then, any duplicates have already been deleted.
			heureEffective.dDate = date;
			heureEffective.rHeures = rDuree;
			heureEffective.oContrat = tableContrat.SelectUnEnregistrement(cttId);
			return this.SauvegardeEnregistrement(heureEffective);
		}

		public override bool DeleteEnregistrements(BRIDATOEnrHeures_effectives[] heuresEff)
		{
			// Null or empty input returns false without calling the base. The null check must come
			// first, because Count() on null would throw.
			return heuresEff != null && heuresEff.Count() > 0 && base.DeleteEnregistrements(heuresEff);
		}

		public void SupprimerHeuresEffectivesContrat(int cttId)
		{
			// If nothing is found, the delete returns false, and that result is ignored.
			var arrHeffs = this.RecupererHeuresEffectivesContrat(cttId);
			DeleteEnregistrements(arrHeffs);
		}

		public void SupprimerHeuresEffectivesEtab(int etabId)
		{
			// Loads every row of the establishment through the sample-record query, then deletes
			// them all.
			var arrHeffs = this.RecupererHeuresEffectivesEtab(etabId);
			DeleteEnregistrements(arrHeffs);
		}
		#endregion
		
	}
}
namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	
	/// <summary>
	/// Classe enregistrement de la table : HEURES_EFFECTIVES
	/// </summary>
	
	[BRIDATO.SQL.BRIDATOAttributTableBdd("HEURES_EFFECTIVES")]
	public class BRIDATOEnrHeures_effectives : BRIDATO.SQL.BRIDATOEnr
	{
		
		/// <summary>
		/// Constructeur de la classe BRIDATOEnrHeures_effectives
		/// </summary>
		
		public BRIDATOEnrHeures_effectives(){}
		#region get type table associée

		/// <summary>
		/// Récuparation du type BRIDATOTable correspondant à la classe enregistrement
		/// </summary>
		/// <returns>type de la classe collection</returns>
		
		public override Type getTypeBRIDATOTable(){ return typeof(BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableHeures_effectives);}
		#endregion

		#region to string

		public override string ToString()
		{
			// Shows the HEFF_ID, which is 0 until the row has an id.
			return private_idId.ToString();
		}
		#endregion

		#region Identification

		/// <summary>
		/// identifiant unique
		/// </summary>
		
		[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("HEFF_ID", true, default(BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 0)]
		private int private_idId = 0;
		
		/// <summary>
		/// identifiant unique
		/// </summary>
		
		public int idId
		{
			get { return this.private_idId; }
			set
			{
				// Assigning the current value logs nothing, so only real changes mark the record
				// as modified. The other setters follow the same pattern.
				if(value != this.private_idId)
				{
					this.private_idId = value;
					this.AjouteHistoriqueModification("private_idId");
				}
			}
		
		}
		#endregion

		#region Divers

		/// <summary>
		/// date de l'heure effective
		/// </summary>
		
		[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("HEFF_DATE", false, default(BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 8)]
		private String private_dDate="";
		
		/// <summary>
		/// date de l'heure effective
		/// </summary>
		
		public String dDate
		{
			get { return this.private_dDate; }
			set
			{
				// Null is turned into "", so null and empty compare equal. An empty value skips
				// validation. A non-empty value must be valid HFrancaisCourt, or it throws and
				// leaves the field unchanged.
				if(string.IsNullOrEmpty(value)) value="";
				if(value != this.private_dDate)
				{
					if(!string.IsNullOrEmpty(value) && !BRIDATO.Util.BRIDATODate.DateValide(value, BRIDATO.Util.BRIDATODate.Format.HFrancaisCourt))
						throw new BRIDATO.SQL.BRIDATOEnrExceptionDateInvalide("Date invalide (date) ");			
					this.private_dDate = value;
					this.AjouteHistoriqueModification("private_dDate");
				}
			}
		
		}
		
		/// <summary>
		/// Contrat associé
		/// </summary>
		
		[BRIDATO.SQL.BRIDATOAttributCleExterneBdd("contrats","HEURES_EFFECTIVES.CTT_ID","CONTRAT.CTT_ID", 0, 1)]
		private BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrContrat private_oContrat = null;
		
		/// <summary>
		/// Contrat associé
		/// </summary>
		
		public BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrContrat oContrat
		{
			get { return this.private_oContrat; }
			set
			{
				if(value != this.private_oContrat)
				{
					this.private_oContrat = value;
					this.AjouteHistoriqueModification("private_oContrat");
				}
			}
		
		}
		
		/// <summary>
		/// Heures effectives
		/// </summary>
		
		[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("HEFF_R_HEURES", false, default(BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 0)]
		private double private_rHeures = 0;
		
		/// <summary>
		/// Heures effectives
		/// </summary>
		
		public double rHeures
		{
			get { return this.private_rHeures; }
			set
			{
				// Exact double comparison, so rewriting the same duration, as
				// SauvegarderHeureEffective may do, logs no change.
				if(value != this.private_rHeures)
				{
					this.private_rHeures = value;
					this.AjouteHistoriqueModification("private_rHeures");
				}
			}
		
		}

		/// <summary>
		/// Heures modifiées
		/// </summary>

		[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("HEFF_B_MODIFIER", false, default(BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 10, 0)]
		private bool private_bModifier = false;

		/// <summary>
		/// Heures modifiées
		/// </summary>

		public bool bModifier
		{
			get { return this.private_bModifier; }
			set
			{
				if (value != this.private_bModifier)
				{
					this.private_bModifier = value;
					this.AjouteHistoriqueModification("private_bModifier");
				}
			}

		}

		/// <summary>
		/// Heures effectives pour public fragile
		/// </summary>

		[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("HEFF_R_HEURES_PUBLIC_FRAGILE", false, "0", true, false, 116, 0)]
		private double private_rHeuresPublicFragile = 0;

		/// <summary>
		/// Heures effectives pour public fragile
		/// </summary>

		public double rHeuresPublicFragile
		{
			get { return this.private_rHeuresPublicFragile; }
			set
			{
				if (value != this.private_rHeuresPublicFragile)
				{
					this.private_rHeuresPublicFragile = value;
					this.AjouteHistoriqueModification("private_rHeuresPublicFragile");
				}
			}

		}
		#endregion

		#region Variables complémentaires non sauvegardées

		public DateTime Date
		{
			// This property has no column attribute and wraps dDate. Reading it parses the string
			// with the non-nullable conversion. Writing it formats the value and goes through the
			// dDate setter, so validation and change logging still apply.
			get { return BRIDATO.Util.BRIDATODate.DateChaineVersDateTime(this.dDate, BRIDATO.Util.BRIDATODate.Format.HFrancaisCourt); }
			set { this.dDate = BRIDATO.Util.BRIDATODate.DateTimeVersDateChaine(value, BRIDATO.Util.BRIDATODate.Format.HFrancaisCourt); }
		}

		#endregion
		
	}
}

#pragma warning restore 1591
