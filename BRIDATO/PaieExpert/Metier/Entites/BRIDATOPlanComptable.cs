/*
 * Builds one chart-of-accounts line with a code, a label, an option and a ventilation setting
 * stored as ints and exposed as enums. The internal constructor merges up to three records for the
 * same account: a common record that always supplies the base, then optional perso and dossier
 * records that may override the label. Three static instances provide ready-made lines for the
 * codes 471, 512 and 421.
 */
using BRIDATO.PaieExpert.Gestion.Commun;
using BRIDATO.PaieExpert.Metier.Entites.LienCompta;
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;

namespace BRIDATO.PaieExpert.Metier.Entites
{
	sealed class BRIDATOPlanComptable
	{
		[KbmField("PLC_CODE", FieldType.String, 12)]
		private string private_sCode;

		[KbmField("PLC_LIBELLE",   FieldType.String, 100)]
		private string private_sLibelle;

		public string sCode
		{
			get { return string.IsNullOrEmpty(this.private_sCode) ? "" : this.private_sCode; }
			set { this.private_sCode = (value == null) ? "" : value; }
		}

		public string sLibelle
		{
			get { return string.IsNullOrEmpty(this.private_sLibelle) ? "" : this.private_sLibelle; }
			set { this.private_sLibelle = (value == null) ? "" : value; }
		}

		[KbmField("PLC_I_VENTILATION", FieldType.Int32)]
		int  iVentilation;

		[KbmField("PLC_I_OPTION",    FieldType.Int32)]
		int iOption = 0;

		/// <summary>
		/// Casts the stored int to and from the enum without checking it, so any int stored in
		/// PLC_I_VENTILATION comes back as that enum value. Option works the same way.
		/// </summary>
		public TypeVentilationCompta Ventilation
		{
			get { return (TypeVentilationCompta) this.iVentilation;  }
			set { this.iVentilation = (int) value; }
		}

		public OptionPlanComptable Option
		{
			get { return (OptionPlanComptable) this.iOption; }
			set { this.iOption = (int) value; }
		}

		/// <summary>
		/// A single static instance shared by every caller, so a change made through one reference
		/// shows through all of them. The same holds for CompteBanqueDefaut and
		/// CompteRemSalarieDefaut.
		/// </summary>
		public static BRIDATOPlanComptable ValeurParDefaut = new BRIDATOPlanComptable()
		{
			sCode = "471",
			iOption = 0,
			sLibelle = "Compte d'attente",
			iVentilation = 0,
		};

		public static BRIDATOPlanComptable CompteBanqueDefaut = new BRIDATOPlanComptable()
		{
			sCode = "512",
			iOption = 0,
			sLibelle = "Banque",
			iVentilation = 0,
		};

		public static BRIDATOPlanComptable CompteRemSalarieDefaut = new BRIDATOPlanComptable()
		{
			sCode = "421",
			iOption = 0,
			sLibelle = "Personnel - Rémunérations dues",
			iVentilation = 0,
		};

		public BRIDATOPlanComptable()
		{
		}

		internal BRIDATOPlanComptable(BRIDATOEnrPlan_comptable BRIDATOEnrPlanComptableCommun , BRIDATO.PaieExpert.Gestion.Superviseur.BRIDATOEnrPlan_comptable BRIDATOEnrPlanComptablePerso, BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrPlan_comptable BRIDATOEnrPlanComptableDossier)
		{
			// Trailing zeros are stripped so that padded and unpadded forms compare equal, for
			// example "421000" and "4210" both become "421". This is also the form that sCode
			// keeps.
			sCode    = BRIDATOEnrPlanComptableCommun.sCode.TrimEnd('0');
			sLibelle = BRIDATOEnrPlanComptableCommun.sLibelle;
			iOption  = BRIDATOEnrPlanComptableCommun.iOption;

			// The perso record must have the same trimmed code, or the constructor throws. Its
			// label replaces the common one only when it is non-empty.
			if (BRIDATOEnrPlanComptablePerso != null)
			{
				if (sCode != BRIDATOEnrPlanComptablePerso.sCode.TrimEnd('0')) throw new System.Exception("le compte paramétré sur le cabinet est différent du compte commun");
				if (!string.IsNullOrEmpty(BRIDATOEnrPlanComptablePerso.sLibelle)) sLibelle = BRIDATOEnrPlanComptablePerso.sLibelle;
			}
			if (BRIDATOEnrPlanComptableDossier != null)
			{
				if (sCode != BRIDATOEnrPlanComptableDossier.sCode.TrimEnd('0')) throw new System.Exception("le compte paramétré sur le dossier est différent du compte commun et/ou cabinet");
				if (!string.IsNullOrEmpty(BRIDATOEnrPlanComptableDossier.sLibelle)) sLibelle = BRIDATOEnrPlanComptableDossier.sLibelle;
				// Bitwise AND, so a ventilation bit stays set only when the common record allows
				// it and the dossier record asks for it. For example, 3 & 1 gives 1. Without a
				// dossier record, iVentilation stays 0.
				iVentilation = BRIDATOEnrPlanComptableCommun.iAutoriseVentilation & BRIDATOEnrPlanComptableDossier.iVentilation;
			}

		}

	}
}
