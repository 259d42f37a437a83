/*
 * Maps one row of DONNEES_SUPERVISEUR_ETABLISSEMENT, whose index attribute declares ETAB_ID
 * together with DSE_PERIODE as unique. Setters follow the same pattern as the other records:
 * compare, store, then log the field name with AjouteHistoriqueModification; sPeriode turns null
 * into "" and is cut to 6 characters. The two boolean properties each read one bit of iSuivcompta
 * and write through its setter, so a flag change is logged as a change of that integer.
 */
using Bridato.UtilsDivers.Kbm.Auto;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	[BRIDATOAttributTableBdd("DONNEES_SUPERVISEUR_ETABLISSEMENT", false, false)]
	[KbmIndexDefCompletAttribute("CLEUNIQUE", Bridato.UtilsDivers.Kbm.IndexOption.Unique, "ETAB_ID", "DSE_PERIODE")]
	public class BRIDATOEnrDonnees_superviseur_etablissement : BRIDATOEnr
	{
		/// <summary>
		/// Bit masks in iSuivcompta: 3 means both transfers are done, and 2 means only the charges
		/// transfer is done.
		/// </summary>
		private const int SUIVI_COMPTA_TRF_OD_SALAIRE = 1;
		private const int SUIVI_COMPTA_TRF_OD_CHARGE = 2;
		[BRIDATOAttributRubriqueBdd("DSE_ID", true, DefautValeurBdd.NonRenseigne, true, false, 222, 0)]
		private int private_idId = 0;
		[BRIDATOAttributRubriqueBdd("ETAB_ID", false, DefautValeurBdd.NonRenseigne, true, false, 222, 0)]
		private int private_idEtab = 0;
		[BRIDATOAttributRubriqueBdd("DSE_I_SUIVI_COMPTA", false, DefautValeurBdd.NonRenseigne, true, false, 222, 0)]
		private int private_iSuivcompta = 0;
		public bool TransfertOdSalairesEstFait
		{
			// Goes through iSuivcompta rather than the field, so each change is logged; with
			// iSuivcompta at 2, setting this true stores 2 | 1 = 3.
			get => ((iSuivcompta & SUIVI_COMPTA_TRF_OD_SALAIRE) == SUIVI_COMPTA_TRF_OD_SALAIRE);
			// The setter sets or clears the bit according to the value assigned.
			set => iSuivcompta = value ? (iSuivcompta | SUIVI_COMPTA_TRF_OD_SALAIRE) : (iSuivcompta & ~SUIVI_COMPTA_TRF_OD_SALAIRE);
		}
		public bool TransfertOdChargesEstFait
		{
			get => ((iSuivcompta & SUIVI_COMPTA_TRF_OD_CHARGE) == SUIVI_COMPTA_TRF_OD_CHARGE);
			// Clearing this flag on 3 gives 3 & ~2 = 1, so the salaries bit is kept.
			set => iSuivcompta = value ? (iSuivcompta | SUIVI_COMPTA_TRF_OD_CHARGE) : (iSuivcompta & ~SUIVI_COMPTA_TRF_OD_CHARGE);
		}
		[BRIDATOAttributRubriqueBdd("DSE_PERIODE", false, DefautValeurBdd.NonRenseigne, true, false, 222, 6)]
		private string private_sPeriode = "";

		public BRIDATOEnrDonnees_superviseur_etablissement()
		{
		}

		public override System.Type getTypeBRIDATOTable()
		{
			return typeof(BRIDATOTableDonnees_superviseur_etablissement);
		}

		public override string ToString()
		{
			return private_idId.ToString();
		}

		public int idId
		{
			get
			{
				return private_idId;
			}
			set
			{
				if (value != private_idId)
				{
					private_idId = value;
					AjouteHistoriqueModification("private_idId");
				}
			}
		}

		public int idEtab
		{
			get
			{
				return private_idEtab;
			}
			set
			{
				if (value != private_idEtab)
				{
					private_idEtab = value;
					AjouteHistoriqueModification("private_idEtab");
				}
			}
		}

		public string sPeriode
		{
			get
			{
				return private_sPeriode;
			}
			set
			{
				if (string.IsNullOrEmpty(value)) value = "";
				if (value != private_sPeriode)
				{
					if (!string.IsNullOrEmpty(value))
					{
						if (value.Length > 6) value = value.Substring(0, 6);
					}
					private_sPeriode = value;
					AjouteHistoriqueModification("private_sPeriode");
				}
			}
		}
		public int iSuivcompta
		{
			get
			{
				return private_iSuivcompta;
			}
			set
			{
				// Setting a flag that is already set gives the same integer, so nothing is logged.
				if (value != private_iSuivcompta)
				{
					private_iSuivcompta = value;
					AjouteHistoriqueModification("private_iSuivcompta");
				}
			}
		}
	}
}
