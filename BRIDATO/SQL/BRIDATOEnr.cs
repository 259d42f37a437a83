using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIDATO.SQL
{
	/// <summary>
	/// État d'un enregistrement vis-à-vis de la base.
	/// </summary>
	public class BRIDATOGestionEnr
	{
		/// <summary>
		/// Vrai si l'enregistrement a été lu en base (ou y a été écrit) : la prochaine sauvegarde est un UPDATE, sinon un INSERT.
		/// </summary>
		public bool bFromBDD { get; set; }
	}

	/// <summary>
	/// Enregistrement d'une table : un champ privé "private_X" par colonne (attribut BRIDATOAttributRubriqueBdd),
	/// dont la propriété X signale chaque changement par AjouteHistoriqueModification.
	/// </summary>
	public abstract class BRIDATOEnr
	{
		/// <summary>Préfixe des champs privés des colonnes.</summary>
		internal const string PrefixeChamp = "private_";

		/// <summary>Champs privés modifiés depuis la création, la lecture ou la dernière sauvegarde.</summary>
		private readonly HashSet<string> champsModifies = new HashSet<string>();

		public BRIDATOGestionEnr gestionEnr { get; } = new BRIDATOGestionEnr();

		public BRIDATOEnr()
		{
		}

		/// <summary>
		/// Type de la classe table (BRIDATOTable) de cet enregistrement.
		/// </summary>
		public abstract Type getTypeBRIDATOTable();

		/// <summary>
		/// Note la modification du champ privé nomChampPrive ("private_X").
		/// </summary>
		protected void AjouteHistoriqueModification(string nomChampPrive)
		{
			this.champsModifies.Add(nomChampPrive);
		}

		/// <summary>
		/// Vrai si la propriété nomPropriete a été modifiée (son champ privé "private_" + nomPropriete).
		/// </summary>
		public bool isPropertyModifiee(string nomPropriete)
			=> this.champsModifies.Contains(PrefixeChamp + nomPropriete);

		internal bool isChampModifie(string nomChampPrive)
			=> this.champsModifies.Contains(nomChampPrive);

		/// <summary>Valeurs de la clé primaire en base (lecture ou dernière sauvegarde), pour l'UPDATE et le DELETE.</summary>
		internal object[] valeursClesBdd;

		/// <summary>
		/// L'enregistrement correspond maintenant à la ligne en base : plus de modification en attente.
		/// </summary>
		internal void MarquerEnBase(BRIDATOModeleEnr modele)
		{
			this.gestionEnr.bFromBDD = true;
			this.champsModifies.Clear();
			this.valeursClesBdd = modele.cles.Select(c => c.ValeurBdd(this)).ToArray();
		}
	}
}
