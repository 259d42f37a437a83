/*
 * Record type for one row of VALEUR_ANTERIEURE_SAISIE, whose fields are mapped to columns through
 * the attributes, plus the enumerations that code elsewhere uses to label those rows. Every
 * property setter compares the new value with the stored one and only on a real change writes the
 * field and calls AjouteHistoriqueModification with the field name, so assigning an unchanged
 * value leaves no trace. The string setters also map null to "" and then check or shorten the
 * value, and getTypeBRIDATOTable links the record to its table class.
 */
using System;
using System.ComponentModel;

using BRIDATO.SQL;
using BRIDATO.Util;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	[BRIDATOAttributTableBdd("VALEUR_ANTERIEURE_SAISIE", false, false)]
	public class BRIDATOEnrValeur_anterieure_saisie : BRIDATOEnr
	{
		#region Enumerations
		/// <summary>
		/// Liste des éléments de colonne
		/// </summary>
		public enum ListeElementValeursAnterieurs
		{
			[Description("CP Acquis en cours")]
			CPAcquis = 1,
			[Description("CP Pris en cours")]
			CPPris = 2,
			[Description("CP Provision en cours")]
			CPProvision = 3,
			[Description("CP Acquis N")]
			CPAcquisN = 4,
			[Description("CP Pris N")]
			CPPrisN = 5,
			[Description("Taux journalier N")]
			CPTauxJournalierN = 6,
			[Description("Acquis N-1")]
			CPAcquisN1 = 7,
			[Description("Pris N-1")]
			CPPrisN1 = 8,
			[Description("Taux journalier N-1")]
			CPTauxJournalierN1 = 9,
			// Noms employés par la partie 004 pour les mêmes valeurs
			EnCoursAcquis = CPAcquis, EnCoursPris = CPPris, N0Acquis = CPAcquisN, N0Pris = CPPrisN, N0TauxJourn = CPTauxJournalierN,
			N1Acquis = CPAcquisN1, N1Pris = CPPrisN1, N1TauxJourn = CPTauxJournalierN1
		}

		/// <summary>
		/// PasAffecte is 0, which is also the value of an enum field that was never assigned.
		/// </summary>
		public enum ListeLigneCompteurs
		{
			[Description("CP En cours")]
			EnCours = 1,
			[Description("CP Année N")]
			AnneeN = 2,
			[Description("CP Année N-1")]
			AnneeNM1 = 3,
			[Description("Pas affecté")]
			PasAffecte = 0
		}

		/// <summary>
		/// Each member has an explicit number, so reordering members does not change the stored
		/// values.
		/// </summary>
		public enum ListeRubriqueValeurAnterieure
		{
			[Description("CP Légaux")]
			CPLegaux = 9801,
			[Description("CP Conventionnels")]
			CPConv = 9802,
			[Description("Repos Compensateurs")]
			ReposComp = 9803,
			[Description("RTT")]
			RTT = 9804,
			[Description("RTT Forfait heures")]
			RTTForfaitHeures = 9805,
			[Description("Repos forfait jours antérieur")]
			ReposForfaitJoursAnterieur = 9806,
			[Description("Repos forfait jours en cours")]
			ReposForfaitJoursEnCours = 9807
		}

		/// <summary>
		/// Unlike the other enumerations here, this one starts at 0.
		/// </summary>
		public enum ListeTypeColonneEditionCompteurs
		{
			[Description("Acquis")]
			Acquis = 0,
			[Description("Pris")]
			Pris = 1,
			[Description("Provision")]
			Provision = 2,
			[Description("Reliquat")]
			Reliquat = 3,
			[Description("Taux Journalier")]
			TauxJournalier = 4,
		}

		public enum ListeTypeColonneReposPeriodeAnterieure
		{
			[Description("Repos Acquis")]
			Acquis = 1,
			[Description("Repos Pris")]
			Pris = 2,
			[Description("Jours renoncés tranche 1")]
			JRenonceT1 = 3,
			[Description("Jours renoncés tranche 2")]
			JRenonceT2 = 4,
			[Description("Fériés chômés travaillés")]
			JFeriesChomesTrv = 5,
			[Description("Jours travaillés")]
			JrsTrv = 6
		}
		#endregion

		#region Champs
		/// <summary>
		/// VAS_ID is the only field whose second attribute argument is true.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("VAS_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLConstNonNull, true, false, 177, 0)]
		private int private_idId;
		[BRIDATOAttributRubriqueBdd("CTT_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLConstNonNull, true, false, 177, 0)]
		private int private_idCtt;
		[BRIDATOAttributRubriqueBdd("RUB_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLConstNonNull, true, false, 177, 0)]
		private int private_idRub;
		[BRIDATOAttributRubriqueBdd("VAS_I_ELEMENT_RUB", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLConstNonNull, true, false, 177, 0)]
		private int private_iElementRub;
		[BRIDATOAttributRubriqueBdd("VAS_DATE_PERIODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLConstNonNull, true, false, 177, 8)]
		private string private_dDatePeriode = "";
		[BRIDATOAttributRubriqueBdd("VAS_R_VALEUR", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLConstNonNull, true, false, 177, 0)]
		private double private_rValeur;
		/// <summary>
		/// The last attribute argument, 6, matches the 6-character cut done in the
		/// sPeriodeModification setter.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("VAS_PERIODE_MODIFICATION", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLConstNonNull, true, false, 179, 6)]
		private string private_sPeriodeModification = "";
		#endregion

		public override Type getTypeBRIDATOTable()
		{
			return typeof(BRIDATOTableValeur_anterieure_saisie);
		}

		public override string ToString()
		{
			return private_idId.ToString();
		}

		#region Propriétés
		public int idId
		{
			get
			{
				return private_idId;
			}
			set
			{
				// The comparison comes first so that AjouteHistoriqueModification runs only when
				// the value really changes.
				if (value != private_idId)
				{
					private_idId = value;
					AjouteHistoriqueModification("private_idId");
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

		public int idRub
		{
			get
			{
				return private_idRub;
			}
			set
			{
				if (value != private_idRub)
				{
					private_idRub = value;
					AjouteHistoriqueModification("private_idRub");
				}
			}
		}

		public int iElementRub
		{
			get
			{
				return private_iElementRub;
			}
			set
			{
				if (value != private_iElementRub)
				{
					private_iElementRub = value;
					AjouteHistoriqueModification("private_iElementRub");
				}
			}
		}

		public string dDatePeriode
		{
			get
			{
				return private_dDatePeriode;
			}
			set
			{
				// Null and "" are treated alike, so clearing a field that is already empty records
				// nothing.
				if (string.IsNullOrEmpty(value))
				{
					value = "";
				}
				if (value != private_dDatePeriode)
				{
					// The check runs only after a change is detected and is skipped for "", so an
					// empty date is always accepted; on an invalid date the exception is thrown
					// before the field is written, leaving the record as it was.
					if (!string.IsNullOrEmpty(value) && !BRIDATODate.DateValide(value, BRIDATODate.Format.ISO))
					{
						throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");
					}
					private_dDatePeriode = value;
					AjouteHistoriqueModification("private_dDatePeriode");
				}
			}
		}

		public double rValeur
		{
			get
			{
				return private_rValeur;
			}
			set
			{
				// With doubles, NaN != NaN is true, so assigning NaN counts as a change on every
				// call.
				if (value != private_rValeur)
				{
					private_rValeur = value;
					AjouteHistoriqueModification("private_rValeur");
				}
			}
		}

		public string sPeriodeModification
		{
			get
			{
				return private_sPeriodeModification;
			}
			set
			{
				if (string.IsNullOrEmpty(value))
				{
					value = "";
				}
				if (value != private_sPeriodeModification)
				{
					// The cut happens after the change test: with "ABCDEF" stored, assigning
					// "ABCDEFG" passes the test, is cut back to "ABCDEF", and still records a
					// modification although the stored text is the same.
					if (!string.IsNullOrEmpty(value) && value.Length > 6)
					{
						value = value.Substring(0, 6);
					}
					private_sPeriodeModification = value;
					AjouteHistoriqueModification("private_sPeriodeModification");
				}
			}
		}
		#endregion
	}
}
