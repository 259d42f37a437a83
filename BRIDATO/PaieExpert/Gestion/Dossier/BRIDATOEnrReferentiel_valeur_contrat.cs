/*
 * Describes one row of REFERENTIEL_VALEUR_CONTRAT, with the same guarded setters as the reference
 * record. Null strings become "", text is cut to its column length, and only real changes reach
 * AjouteHistoriqueModification. idCtt holds the CTT_ID column that
 * BRIDATOTableReferentiel_valeur_contrat uses to read and delete rows per contract, and
 * getTypeBRIDATOTable links the record to that table class.
 */
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    [BRIDATOAttributTableBdd("REFERENTIEL_VALEUR_CONTRAT", false, false)]
	public class BRIDATOEnrReferentiel_valeur_contrat : BRIDATOEnr
	{
		/// <summary>
		/// Key column, filled in when the record is saved; ToString returns it.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("RVC_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.auto, true, false, 132, 0)]
		private int private_idId;

		/// <summary>
		/// Property sNeplusutiliser maps to column RV_VALEUR_BRIDATO and, like RA_VALEUR, is cut to
		/// 4 characters. RA_CODE_2 and RA_CODE_1 take 64.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("RV_VALEUR_BRIDATO", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.aucun, true, false, 132, 4)]
		private string private_sNeplusutiliser = "";

		/// <summary>
		/// Contract key; the table builds its CTT_ID IN (...) queries on this column.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("CTT_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.aucun, true, false, 132, 0)]
		private int private_idCtt;

		[BRIDATOAttributRubriqueBdd("RA_CODE_2", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.aucun, true, false, 135, 64)]
		private string private_sNeplusutiliser2 = "";

		[BRIDATOAttributRubriqueBdd("RA_CODE_1", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.aucun, true, false, 135, 64)]
		private string private_sRaCode1 = "";

		[BRIDATOAttributRubriqueBdd("RA_VALEUR", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.aucun, true, false, 170, 4)]
		private string private_sRaValeur = "";

		public BRIDATOEnrReferentiel_valeur_contrat()
		{
		}

		public override System.Type getTypeBRIDATOTable()
		{
			return typeof(BRIDATOTableReferentiel_valeur_contrat);
		}

		public override string ToString()
		{
			return idId.ToString();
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


		public string sNeplusutiliser
		{
			get
			{
				return private_sNeplusutiliser;
			}
			// Null and empty both end up stored as "", so assigning null over "" records nothing.
			// Example: "ABCDEF" is stored as "ABCD".
			set
			{
				if (string.IsNullOrEmpty(value))
				{
					value = "";
				}
				if (value != private_sNeplusutiliser)
				{
					if (!string.IsNullOrEmpty(value) && (value.Length > 4))
					{
						value = value.Substring(0, 4);
					}
					private_sNeplusutiliser = value;
					AjouteHistoriqueModification("private_sNeplusutiliser");
				}
			}
		}

		public int idCtt
		{
			get
			{
				return private_idCtt;
			}
			set
			{
				if (value != private_idCtt)
				{
					private_idCtt = value;
					AjouteHistoriqueModification("private_idCtt");
				}
			}
		}

		public string sNeplusutiliser2
		{
			get
			{
				return private_sNeplusutiliser2;
			}
			set
			{
				if (string.IsNullOrEmpty(value))
				{
					value = "";
				}
				if (value != private_sNeplusutiliser2)
				{
					if (!string.IsNullOrEmpty(value) && (value.Length > 64))
					{
						value = value.Substring(0, 64);
					}
					private_sNeplusutiliser2 = value;
					AjouteHistoriqueModification("private_sNeplusutiliser2");
				}
			}
		}

		public string sRaCode1
		{
			get
			{
				return private_sRaCode1;
			}
			set
			{
				if (string.IsNullOrEmpty(value))
				{
					value = "";
				}
				if (value != private_sRaCode1)
				{
					if (!string.IsNullOrEmpty(value) && (value.Length > 64))
					{
						value = value.Substring(0, 64);
					}
					private_sRaCode1 = value;
					AjouteHistoriqueModification("private_sRaCode1");
				}
			}
		}

		public string sRaValeur
		{
			get
			{
				return private_sRaValeur;
			}
			// Values longer than 4 characters are cut, e.g. "12345" becomes "1234".
			set
			{
				if (string.IsNullOrEmpty(value))
				{
					value = "";
				}
				if (value != private_sRaValeur)
				{
					if (!string.IsNullOrEmpty(value) && (value.Length > 4))
					{
						value = value.Substring(0, 4);
					}
					private_sRaValeur = value;
					AjouteHistoriqueModification("private_sRaValeur");
				}
			}
		}

	}
}
