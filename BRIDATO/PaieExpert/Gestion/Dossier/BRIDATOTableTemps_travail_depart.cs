/*
 * Gives typed access to the table behind BRIDATOEnrTemps_travail_depart, using the same pattern as
 * the tax table. Each retrieval runs a base SQLSelectEnregistrements overload and returns the
 * re-declared enregistrements sorted by idId. Records are selected by their own TTD_ID keys or by
 * contract through CTT_ID. Deleting by contract first loads the matches through a second instance
 * on the same connection. Saves are not overridden here, so they use the base behaviour unchanged.
 */
using System.Collections.Generic;
using System.Linq;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	internal class BRIDATOTableTemps_travail_depart : BRIDATOTable<BRIDATOEnrTemps_travail_depart>
	{
		private const string TTD_ID="TTD_ID";
		private const string CTT_ID="CTT_ID";
		private const string TTD_I_NB_ANNEE="TTD_I_NB_ANNEE";
		private const string TTD_I_NB_MOIS="TTD_I_NB_MOIS";
		private const string TTD_R_POURCENTAGE="TTD_R_POURCENTAGE";
		private const string TTD_DATE_DEB="TTD_DATE_DEB";
		private const string TTD_DATE_FIN="TTD_DATE_FIN";
		private const string TTD_R_NB_HEURE="TTD_R_NB_HEURE";
		
		/// <summary>
		/// Created on demand by GetTableInterne and rebuilt when the connection changes; lookups
		/// for deletes run on it instead of on this instance.
		/// </summary>
		private BRIDATOTableTemps_travail_depart tableInterne = null;
		
		public BRIDATOTableTemps_travail_depart(BRIDATOBddCnx bddcnx) : base(bddcnx,false)
		{}
		
		/// <summary>
		/// Passes barchive through to the base; one-argument calls resolve to the public
		/// constructor instead.
		/// </summary>
		internal BRIDATOTableTemps_travail_depart(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx,barchive)
		{}
		
		protected override System.Type getTypeEnregistrement()
		{
			return typeof(BRIDATOEnrTemps_travail_depart);
		}

		/// <summary>
		/// Builds a new array sorted by idId on every read.
		/// </summary>
		[System.Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
		public new BRIDATOEnrTemps_travail_depart[] enregistrements => base.enregistrements.OrderBy(enr => enr.idId).ToArray();

		[System.Obsolete("Utiliser la méthode RecupererParFiltre")]
		public new int SQLSelectEnregistrements(BRIDATOEnrTemps_travail_depart[] enrsFiltre, string psOrderBy="", string psLimit="")
		{
			return base.SQLSelectEnregistrements(enrsFiltre,psOrderBy,psLimit);
		}

		[System.Obsolete("Utiliser la méthode RecupererTous")]
		public new void recupAll()
		{
			base.recupAll();
		}
		
		public BRIDATOEnrTemps_travail_depart[] RecupererTous()
		{
			base.recupAll();
			return enregistrements;
		}

		public BRIDATOEnrTemps_travail_depart[] RecupererParFiltre(params BRIDATOEnrTemps_travail_depart[] enrsFiltre)
		{
			return RecupererParFiltre(enrsFiltre, string.Empty,string.Empty);
		}
		
		/// <summary>
		/// Null or empty filters return an empty array without calling the base select.
		/// </summary>
		public BRIDATOEnrTemps_travail_depart[] RecupererParFiltre(IEnumerable<BRIDATOEnrTemps_travail_depart> enrsFiltre, string psOrderBy, string psLimit = "")
		{
			if(enrsFiltre == null || !enrsFiltre.Any())
			{
				return new BRIDATOEnrTemps_travail_depart[0];
			}
			
			base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
			
			return enregistrements ?? new BRIDATOEnrTemps_travail_depart[0];
		}
		
		public BRIDATOEnrTemps_travail_depart[] RecupererParCondition(string condition)
		{
			base.SQLSelectEnregistrements(condition);
			return enregistrements;
		}
		
		/// <summary>
		/// For keys 3 and 7 the condition becomes "(table.TTD_ID IN (3,7))". The empty check keeps
		/// Substring(1) from throwing on "".
		/// </summary>
		public BRIDATOEnrTemps_travail_depart[] RecupererParListeCles(IEnumerable<int> cles)
		{
			if(cles == null || !cles.Any())
			{
				return new BRIDATOEnrTemps_travail_depart[0];
			}
			
			string vcondition = "";
			foreach (int id in cles)
			{
				vcondition += "," + id.ToString();
			}
			
			return RecupererParCondition("(" + getNomTable() + "." + TTD_ID + " IN (" + vcondition.Substring(1) + "))");
		}
		
		/// <summary>
		/// Builds the same IN list on CTT_ID and returns every record of the given contracts.
		/// </summary>
		public BRIDATOEnrTemps_travail_depart[] RecupererParContrats(IEnumerable<int> cles)
		{
			if(cles == null || !cles.Any())
			{
				return new BRIDATOEnrTemps_travail_depart[0];
			}
			
			string vcondition = "";
			foreach (int id in cles)
			{
				vcondition += "," + id.ToString();
			}
			
			return RecupererParCondition("(" + getNomTable() + "." + CTT_ID + " IN (" + vcondition.Substring(1) + "))");
		}
		
		public BRIDATOEnrTemps_travail_depart[] RecupererParContrat(int cle)
		{
			return RecupererParContrats(new []{cle});
		}
		
		/// <summary>
		/// Filter records set only idCtt. The internal table loads the matches, then the array
		/// overload deletes them. Empty keys or no match returns true.
		/// </summary>
		public bool DeleteEnregistrementsParContrats(IEnumerable<int> cles)
		{
			if(cles == null || !cles.Any())
			{
				return true;
			}
			
			List<BRIDATOEnrTemps_travail_depart> enrsFiltres = new List<BRIDATOEnrTemps_travail_depart>(cles.Count());
			foreach (int id in cles)
			{
				BRIDATOEnrTemps_travail_depart enr = new BRIDATOEnrTemps_travail_depart();
				enr.idCtt = id;
				enrsFiltres.Add(enr);
			}
			
			var enrsASupprimer = GetTableInterne().RecupererParFiltre(enrsFiltres.ToArray());
			if(enrsASupprimer.Length == 0)
			{
				return true;
			}
			
			return DeleteEnregistrements(enrsASupprimer);
		}
		
		public bool DeleteEnregistrementsParContrat(int cle)
		{
			return DeleteEnregistrementsParContrats(new []{cle});
		}
		
		private BRIDATOTableTemps_travail_depart GetTableInterne()
		{
			if(tableInterne == null || tableInterne.cnx != cnx)
			{
				tableInterne = new BRIDATOTableTemps_travail_depart(cnx);
			}
			return tableInterne;
		}

		public override bool DeleteEnregistrement(BRIDATOEnrTemps_travail_depart enregistrement)
		{
			if(enregistrement == null)
			{
				return true;
			}
			return DeleteEnregistrements(new BRIDATOEnrTemps_travail_depart[]{enregistrement});
		}
		
		/// <summary>
		/// A primary key with no stored record returns true.
		/// </summary>
		public override bool DeleteEnregistrement(object clePrimaire)
		{
			var enregistrement = GetTableInterne().SelectUnEnregistrement(clePrimaire);
			if(enregistrement == null)
			{
				return true;
			}
			return DeleteEnregistrement(enregistrement);
		}
		
		public override bool DeleteEnregistrements(BRIDATOEnrTemps_travail_depart[] enrs)
		{
			if(enrs == null || !enrs.Any())
			{
				return true;
			}
			return base.DeleteEnregistrements(enrs);
		}
		
		/// <summary>
		/// Resolves the condition into records first, so deletion goes through the array overload
		/// and its empty check.
		/// </summary>
		public override bool DeleteEnregistrements(string condition)
		{
			var enregistrements = RecupererParCondition(condition);
			if(!enregistrements.Any())
			{
				return true;
			}
			return DeleteEnregistrements(enregistrements);
		}
		
		/// <summary>
		/// Turns each filter record into one parenthesized condition and joins them with OR; null
		/// filters pass an empty condition to SQLCompte.
		/// </summary>
		public int Compter(IEnumerable<BRIDATOEnrTemps_travail_depart> enrsFiltre = null)
		{
			string v_condition="";
			if (enrsFiltre!=null)
			{
				foreach (BRIDATOEnrTemps_travail_depart enr in enrsFiltre)
				{
					v_condition=outilSQL.ajouteCondition(v_condition,"("+cnx.construitConditionFiltre(shema,enr)+")","OR");
				}
			}
			return base.SQLCompte(v_condition);
		}

		/// <summary>
		/// Truncates the decimal maximum of TTD_ID, so 42.0 becomes 42; values beyond the int range
		/// throw OverflowException.
		/// </summary>
		public int MaxClePrimaire()
		{
			return decimal.ToInt32(System.Math.Truncate(SQLMaximum(TTD_ID)));
		}
	}
}
