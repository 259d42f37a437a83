using BRIDATO.SQL;
using BridatoDsn.Contexte.Commun.Standard;
using BridatoDsn.Contexte.Dossier;
using BridatoDsn.Entites.Dossier;
using System.Linq;
using BridatoDsn.Entites.Perso;

namespace BridatoDsn.Metier
{
	/// <summary>
	/// Access to the DSN database of a client file (dsn_&lt;code&gt;) from the payroll side.
	/// </summary>
	public class MetierPaieAccesDonnees
	{
		private readonly BRIDATOBddCnx cnxCommun;
		private readonly BRIDATOBddCnx cnxDsn;

		public MetierPaieAccesDonnees(BRIDATOBddCnx cnxCommun, BRIDATOBddCnx cnxDsn)
		{
			this.cnxCommun = cnxCommun;
			this.cnxDsn = cnxDsn;
			this.ContexteDossier = new ContexteDossier(cnxDsn);
			this.ContexteCommunStd = new ContexteCommunStd(cnxCommun);
		}

		/// <summary>Tables de la base DSN du dossier.</summary>
		public ContexteDossier ContexteDossier { get; }

		/// <summary>Tables de la base commune que la DSN lit.</summary>
		internal ContexteCommunStd ContexteCommunStd { get; }

		/// <summary>Émetteur des DSN générées (S10.G00.01).</summary>
		public Cabinet CabinetEnCours { get; set; }

		/// <summary>Contact chez l'émetteur (S10.G00.02) ; sans lui, le bloc n'est pas écrit.</summary>
		public Collaborateur CollaborateurEnCours { get; set; }

		/// <summary>
		/// Enregistre le changement d'identité d'un individu d'une DSN (S21.G00.31).
		/// </summary>
		public void SauverDeclarationModifSalarie(DeclarationModifSalarie modif)
		{
			this.ContexteDossier.TableDeclarationModifSalarie.SauvegardeEnregistrement(new BRIDATOEnrDeclaration_modif_salarie
			{
				idDsn = modif.DsnId,
				idSal = modif.SalarieId,
				dDateModif = modif.DateModif,
				sNir = modif.Nir,
				sNomFam = modif.NomFam,
				sPrenom = modif.Prenom,
				dNaissance = modif.NaissanceDate
			});
		}

		/// <summary>
		/// Enregistre les changements des contrats d'une DSN (S21.G00.41).
		/// </summary>
		public void SauverListeDeclarationModifContrats(ListeDeclarationModifContrat[] modifs)
		{
			this.ContexteDossier.TableDeclarationModifContrat.SauvegardeEnregistrements(modifs.Select(modif => new BRIDATOEnrDeclaration_modif_contrat
			{
				idDc = modif.DeclarationContratId,
				sRubrique = modif.Rubrique,
				dDateModif = modif.DateValeurs.Split('=')[0],
				sAncienneValeur = modif.DateValeurs.Substring(modif.DateValeurs.IndexOf('=') + 1)
			}).ToArray());
		}

		/// <summary>
		/// Deletes a DSN of the DSN database.
		/// </summary>
		public void SupprimerDsn(int idDsn)
		{
			this.cnxDsn.Executer("DELETE FROM DSN WHERE DSN_ID = @p0", new object[] { idDsn });
		}
	}
}
