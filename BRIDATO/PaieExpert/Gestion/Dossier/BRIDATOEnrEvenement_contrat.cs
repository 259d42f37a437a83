/*
 * A database record for the EVENEMENT_CONTRAT table that links an event id (idEvts) to a contract
 * id (idCtt) under its own key idId. Each public setter records a change only when the new value
 * differs from the stored one. getTypeBRIDATOTable ties the record to
 * BRIDATOTableEvenement_contrat.
 */
using System;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    /// <summary>
    /// Table de liaison entre les tables Evenement et Contrat
    /// </summary>
	[BRIDATOAttributTableBdd("EVENEMENT_CONTRAT", false, false)]
	public class BRIDATOEnrEvenement_contrat : BRIDATOEnr
	{
		#region PROPRIETES
		/// <summary>
		/// Clé primaire
		/// </summary>
		[BRIDATOAttributRubriqueBdd("EVTCTT_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.NUL, true, false, 183, 0)]
		private int private_idId;

		/// <summary>
		/// Id_ctt
		/// </summary>
		[BRIDATOAttributRubriqueBdd("CTT_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NUL, true, false, 183, 0)]
		private int private_idCtt;

		/// <summary>
		/// Id_evts
		/// </summary>
		[BRIDATOAttributRubriqueBdd("EVTS_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NUL, true, false, 183, 0)]
		private int private_idEvts;
		#endregion
		#region METHODES
		public BRIDATOEnrEvenement_contrat()
			: base()
		{
		}

		public override Type getTypeBRIDATOTable()
		{
			// Returns the table class that reads and writes this record type.
			return typeof(BRIDATOTableEvenement_contrat);
		}

		public override string ToString()
		{
			// Only the key is shown, so idId 12 prints as "12".
			return this.private_idId.ToString();
		}
		#endregion
		#region PROPRIETES PUBLIQUES
		public int idId
		{
			get { return this.private_idId; }
			set
			{
				// Assigning the current value records nothing, so only real changes reach the
				// history.
				if(value != this.private_idId)
				{
					this.private_idId = value;
					// The history gets the private field name, not the property name, so renaming
					// a field means changing this string too.
					this.AjouteHistoriqueModification("private_idId");
				}
			}
		}

		public int idCtt
		{
			get { return this.private_idCtt; }
			set
			{
				if(value != this.private_idCtt)
				{
					this.private_idCtt = value;
					this.AjouteHistoriqueModification("private_idCtt");
				}
			}
		}

		public int idEvts
		{
			get { return this.private_idEvts; }
			set
			{
				if(value != this.private_idEvts)
				{
					this.private_idEvts = value;
					this.AjouteHistoriqueModification("private_idEvts");
				}
			}
		}

		#endregion
	}
}
