using System;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    /// <summary>
    /// Table de liaison entre les événement et les documents associés à l'évènement
    /// </summary>
	[BRIDATOAttributTableBdd("EVENEMENT_DOCUMENT", false, false)]
	public class BRIDATOEnrEvenement_document : BRIDATOEnr
	{
		#region PROPRIETES
		/// <summary>
		/// Clé primaire
		/// </summary>
		[BRIDATOAttributRubriqueBdd("ED_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.NUL, true, false, 86, 0)]
		private int private_idId;

		/// <summary>
		/// Clé étrangère pour identifier l'évènement auquel est liée ce document
		/// </summary>
		[BRIDATOAttributRubriqueBdd("EVTS_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NUL, true, false, 86, 0)]
		private int private_idEvts;

		/// <summary>
		/// Clé étrangère pour identifier la table de stockage externe où est stokcé la GED
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DAA_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NUL, true, false, 86, 0)]
		private int private_idDaa;
		#endregion
		#region METHODES
		/// <summary>
		/// An empty record, also used as an equality filter.
		/// </summary>
		public BRIDATOEnrEvenement_document()
			: base()
		{
		}

		public override Type getTypeBRIDATOTable()
		{
			return typeof(BRIDATOTableEvenement_document);
		}

		public override string ToString()
		{
			return this.private_idId.ToString();
		}
		#endregion
		#region PROPRIETES PUBLIQUES
		public int idId
		{
			get { return this.private_idId; }
			set
			{
				// Only a real change of value is recorded in the modification history.
				if(value != this.private_idId)
				{
					this.private_idId = value;
					this.AjouteHistoriqueModification("private_idId");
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

		/// <summary>
		/// Foreign key to the external storage table that holds the document.
		/// </summary>
		public int idDaa
		{
			get { return this.private_idDaa; }
			set
			{
				if(value != this.private_idDaa)
				{
					this.private_idDaa = value;
					this.AjouteHistoriqueModification("private_idDaa");
				}
			}
		}

		#endregion
	}
}
