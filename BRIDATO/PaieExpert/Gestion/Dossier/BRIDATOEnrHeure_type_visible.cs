/*
 * Maps the HEURE_TYPE_VISIBLE table. The record class holds two integer columns, HTV_ID and HT_ID,
 * and the table class is its typed accessor. Each class returns the other's type from its
 * override, which is how the base classes link the pair.
 */
using System;

using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	internal class BRIDATOTableHeure_type_visible : BRIDATOTable<BRIDATOEnrHeure_type_visible>
	{
		public BRIDATOTableHeure_type_visible(BRIDATOBddCnx bddcnx)
			: base(bddcnx, false) { }
		internal BRIDATOTableHeure_type_visible(BRIDATOBddCnx bddcnx, bool barchive = false)
			: base(bddcnx, barchive) { }

		/// <summary>
		/// Tells the base table which record class to build for each row it reads.
		/// </summary>
		protected override Type getTypeEnregistrement()
		{
			return typeof(BRIDATOEnrHeure_type_visible);
		}
	}

	[BRIDATOAttributTableBdd("HEURE_TYPE_VISIBLE", false, false)]
	public class BRIDATOEnrHeure_type_visible : BRIDATOEnr
	{
		/// <summary>
		/// Of the two fields, only this one has true as its second positional argument.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("HTV_ID", true, estNull: BRIDATOAttributRubriqueBdd.ACDSQLConst.NOT_NULL, bInitialisable: true, bModifiable: false, iLngMax: 133)] private int private_idId = 0;
		[BRIDATOAttributRubriqueBdd("HT_ID", false, estNull: BRIDATOAttributRubriqueBdd.ACDSQLConst.NOT_NULL, bInitialisable: true, bModifiable: false, iLngMax: 133)] private int private_idHt = 0;

		public BRIDATOEnrHeure_type_visible()
		{
		}

		override public Type getTypeBRIDATOTable()
		{
			return typeof(BRIDATOTableHeure_type_visible);
		}

		override public string ToString()
		{
			return private_idId.ToString();
		}

		#region accesseurs
		public int idId
		{
			get
			{
				return this.private_idId;
			}
			set
			{
				// The change is logged under the field name only when the value really differs, so
				// assigning the same id leaves the history untouched.
				if (value != this.private_idId)
				{
					private_idId = value;
					this.AjouteHistoriqueModification("private_idId");
				}
			}
		}

		public int idHt
		{
			get
			{
				return this.private_idHt;
			}
			set
			{
				if (value != this.private_idHt)
				{
					private_idHt = value;
					this.AjouteHistoriqueModification("private_idHt");
				}
			}
		}
		#endregion
	}
}
