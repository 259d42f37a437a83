using Bridato.UtilsDivers;
using BRIDATO.SQL;
using System;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	/// <summary>
	/// <para>---------------------------------------------------------------</para>
	/// <para>enregistrement donnees_superviseur_dsn</para>
	/// <para>---------------------------------------------------------------</para>
	/// </summary>
	[BRIDATOAttributTableBdd ("DONNEES_SUPERVISEUR_DSN", false, false)]
	public class BRIDATOEnrDonnees_superviseur_dsn : BRIDATOEnr
	{
		// table DONNEES_SUPERVISEUR_DSN

		// champs de la table

		/// <summary>
		/// donnees_superviseur_dsn
		/// </summary>
		[BRIDATOAttributRubriqueBdd ("DSD_ID", true, default (BRIDATOAttributRubriqueBdd.ACDSQLConst), true)]
		private int private_idId;
		/// <summary>
		/// ide de l'établissement
		/// </summary>
		[BRIDATOAttributRubriqueBdd ("ETAB_ID", false, "0", true)]
		private int private_idEtab;
		/// <summary>
		/// ide de la dsn
		/// </summary>
		[BRIDATOAttributRubriqueBdd ("DSN_ID", false, "0", true)]
		private int private_idDsn;
		/// <summary>
		/// état de la dsn
		/// </summary>
		[BRIDATOAttributRubriqueBdd ("DSD_I_ETAT", false, "0", true)]
		private int private_iEtat;
		/// <summary>
		/// La dsn a-t-elle été visualisée ?
		/// </summary>
		[BRIDATOAttributRubriqueBdd ("DSD_B_VISUALISEE", false, "false", true, false, 27, 0)]
		private bool private_bVisualisee;
		/// <summary>
		/// le contrat de travail
		/// </summary>
		[BRIDATOAttributRubriqueBdd ("CTT_ID", false, "0", true, false, 27, 0)]
		private int private_idCtt;
		/// <summary>
		/// dsn précédente (par ordre chronolotique, avant ou arriere) liée a cet enregistrement (par ex dsn normale liée a une dsn annule ou corrige)
		/// </summary>
		[BRIDATOAttributRubriqueBdd ("DSN_LIEE_ID", false, "0", true, false, 31, 0)]
		private int private_idDsnLiee;
		/// <summary>
		/// evenement(s)
		/// </summary>
		[BRIDATOAttributRubriqueBdd ("EVTS_ID", false, "0", true, false, 86, 0)]
		private int private_idEvts;
		/// <summary>
		/// Bloquer le recalcul automatique ? (ajout DossierVague)
		/// </summary>
		[BRIDATOAttributRubriqueBdd ("DSD_B_BLOQUER_CALCUL", false, default (BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 148, 0)]
		private bool private_bBloquerCalcul;
		/// <summary>
		/// période sous la forme yyyymm, attention le mois correspond à la période d'envoi donc au mois suivant le mois de paiement
		/// </summary>
		[BRIDATOAttributRubriqueBdd ("DSD_PERIODE", false, default (BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 6)]
		private string private_sPeriode = "";
		/// <summary>
		/// Commentaire
		/// </summary>
		[BRIDATOAttributRubriqueBdd ("DSD_MEMO_COMMENTAIRE", false, default (BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 16777216)]
		private string private_sCommentaire = "";
		/// <summary>
		/// Bloc
		/// </summary>
		[BRIDATOAttributRubriqueBdd ("DSD_CHAMP", false, default (BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 14, 2)]
		private string private_sChamp = "";
		/// <summary>
		/// code nature | attention sert auché
		/// </summary>
		[BRIDATOAttributRubriqueBdd ("DSD_NATURE", false, default (BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 27, 2)]
		private string private_sNature = "";
		/// <summary>
		/// type (S, MS ou NS)
		/// </summary>
		[BRIDATOAttributRubriqueBdd ("DSD_TYPE", false, default (BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 27, 2)]
		private string private_sType = "";
		/// <summary>
		/// Dépôt
		/// </summary>
		[BRIDATOAttributRubriqueBdd ("DSD_DEPOT", false, default (BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 151, 2)]
		private string private_sDepot = "";
		/// <summary>
		/// evenement déclencheur
		/// </summary>
		[BRIDATOAttributRubriqueBdd ("DSD_EVT_DECLENCHEUR", false, default (BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 181, 2)]
		private string private_sEvtDeclencheur = "";
		/// <summary>
		/// dernier siret connu pour l'établissement
		/// </summary>
		[BRIDATOAttributRubriqueBdd ("DSD_DERNIER_SIRET_CONNU", false, default (BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 181, 14)]
		private string private_sDernierSiretConnu = "";


		/// <summary>
		/// Parameterless constructor: every field keeps its declared default, so string fields
		/// start as "" and numeric fields start at 0 until a setter or a load assigns them.
		/// </summary>
		public BRIDATOEnrDonnees_superviseur_dsn ()
		{
		}


		/// <summary>
		/// Links this record type to its table type, the counterpart of getTypeEnregistrement on
		/// the table side.
		/// </summary>
		public override Type getTypeBRIDATOTable () { return typeof (BRIDATOTableDonnees_superviseur_dsn); }


		/// <summary>
		/// Only the primary key is shown, so two records with the same DSD_ID print alike even when
		/// every other field differs.
		/// </summary>
		public override string ToString () { return private_idId.ToString (); }



		/// <summary>
		/// <para>--------------------------------</para>
		/// <para>accès à : donnees_superviseur_dsn</para>
		/// <para>--------------------------------</para>
		/// </summary>
		public int idId {
			get { return private_idId; }
			// Every setter records the change only when the value really differs, so assigning the
			// same value again leaves the modification history untouched.
			set { if (value != private_idId) { private_idId = value; AjouteHistoriqueModification ("private_idId");}}
		}
		/// <summary>
		/// <para>--------------------------------------------</para>
		/// <para>accès à : ide de l'établissement</para>
		/// <para>--------------------------------------------</para>
		/// </summary>
		public int idEtab {
			get { return private_idEtab; }
			// The history entry is keyed by the private field name, not by the column or property
			// name, so renaming the field changes what is recorded.
			set { if (value != private_idEtab) { private_idEtab = value; AjouteHistoriqueModification ("private_idEtab");}}
		}
		/// <summary>
		/// <para>--------------------------------------------</para>
		/// <para>accès à : ide de la dsn</para>
		/// <para>--------------------------------------------</para>
		/// </summary>
		public int idDsn {
			get { return private_idDsn; }
			set { if (value != private_idDsn) { private_idDsn = value; AjouteHistoriqueModification ("private_idDsn");}}
		}
		/// <summary>
		/// <para>--------------------------------------------</para>
		/// <para>accès à : période sous la forme yyyymm, attention le mois correspond à la période d'envoi donc au mois suivant le mois de paiement</para>
		/// <para>--------------------------------------------</para>
		/// </summary>
		public string sPeriode {
			get { return private_sPeriode; }
			set {
				// Null and empty are both stored as "", so the getter never returns null and
				// assigning null to a field that is already "" records no change.
				if (string.IsNullOrEmpty (value))
				{value = "";} // on remplace les strings nulles par ""
				// The comparison with the stored value runs before truncation: assigning "2024011"
				// over "202401" still counts as a change, even though both end up stored as
				// "202401".
				if (value != private_sPeriode)
				{if (!string.IsNullOrEmpty (value)&&value.Length>6){value=value.Substring (0,6);};// on verifie la longueur
				private_sPeriode = value; AjouteHistoriqueModification ("private_sPeriode");}
			}
		}
		/// <summary>
		/// <para>--------------------------------------------</para>
		/// <para>accès à : état de la dsn</para>
		/// <para>--------------------------------------------</para>
		/// </summary>
		public int iEtat {
			get { return private_iEtat; }
			set { if (value != private_iEtat) { private_iEtat = value; AjouteHistoriqueModification ("private_iEtat");}}
		}
		/// <summary>
		/// <para>--------------------------------------------</para>
		/// <para>accès à : Commentaire</para>
		/// <para>--------------------------------------------</para>
		/// </summary>
		public string sCommentaire {
			get { return private_sCommentaire; }
			set {
				if (string.IsNullOrEmpty (value))
				{value = "";} // on remplace les strings nulles par ""
				if (value != private_sCommentaire)
				{if (!string.IsNullOrEmpty (value)&&value.Length>16777216){value=value.Substring (0,16777216);};// on verifie la longueur
				private_sCommentaire = value; AjouteHistoriqueModification ("private_sCommentaire");}
			}
		}
		/// <summary>
		/// <para>--------------------------------------------</para>
		/// <para>accès à : Bloc</para>
		/// <para>--------------------------------------------</para>
		/// </summary>
		public string sChamp {
			get { return private_sChamp; }
			set {
				if (string.IsNullOrEmpty (value))
				{value = "";} // on remplace les strings nulles par ""
				if (value != private_sChamp)
				{if (!string.IsNullOrEmpty (value)&&value.Length>2){value=value.Substring (0,2);};// on verifie la longueur
				private_sChamp = value; AjouteHistoriqueModification ("private_sChamp");}
			}
		}
		/// <summary>
		/// <para>--------------------------------------------</para>
		/// <para>accès à : La dsn a-t-elle été visualisée ?</para>
		/// <para>--------------------------------------------</para>
		/// </summary>
		public bool bVisualisee {
			get { return private_bVisualisee; }
			set { if (value != private_bVisualisee) { private_bVisualisee = value; AjouteHistoriqueModification ("private_bVisualisee");}}
		}
		/// <summary>
		/// <para>--------------------------------------------</para>
		/// <para>accès à : code nature | attention sert auché</para>
		/// <para>--------------------------------------------</para>
		/// </summary>
		public string sNature {
			get { return private_sNature; }
			set {
				if (string.IsNullOrEmpty (value))
				{value = "";} // on remplace les strings nulles par ""
				if (value != private_sNature)
				{if (!string.IsNullOrEmpty (value)&&value.Length>2){value=value.Substring (0,2);};// on verifie la longueur
				private_sNature = value; AjouteHistoriqueModification ("private_sNature");}
			}
		}
		/// <summary>
		/// <para>--------------------------------------------</para>
		/// <para>accès à : le contrat de travail</para>
		/// <para>--------------------------------------------</para>
		/// </summary>
		public int idCtt {
			get { return private_idCtt; }
			set { if (value != private_idCtt) { private_idCtt = value; AjouteHistoriqueModification ("private_idCtt");}}
		}
		/// <summary>
		/// <para>--------------------------------------------</para>
		/// <para>accès à : type (S, MS ou NS)</para>
		/// <para>--------------------------------------------</para>
		/// </summary>
		public string sType {
			get { return private_sType; }
			set {
				if (string.IsNullOrEmpty (value))
				{value = "";} // on remplace les strings nulles par ""
				if (value != private_sType)
				{if (!string.IsNullOrEmpty (value)&&value.Length>2){value=value.Substring (0,2);};// on verifie la longueur
				private_sType = value; AjouteHistoriqueModification ("private_sType");}
			}
		}
		/// <summary>
		/// <para>--------------------------------------------</para>
		/// <para>accès à : dsn précédente (par ordre chronolotique, avant ou arriere) liée a cet enregistrement (par ex dsn normale liée a une dsn annule ou corrige)</para>
		/// <para>--------------------------------------------</para>
		/// </summary>
		public int idDsnLiee {
			get { return private_idDsnLiee; }
			set { if (value != private_idDsnLiee) { private_idDsnLiee = value; AjouteHistoriqueModification ("private_idDsnLiee");}}
		}
		/// <summary>
		/// <para>--------------------------------------------</para>
		/// <para>accès à : evenement(s)</para>
		/// <para>--------------------------------------------</para>
		/// </summary>
		public int idEvts {
			get { return private_idEvts; }
			set { if (value != private_idEvts) { private_idEvts = value; AjouteHistoriqueModification ("private_idEvts");}}
		}
		/// <summary>
		/// <para>--------------------------------------------</para>
		/// <para>accès à : Bloquer le recalcul automatique ? (ajout DossierVague)</para>
		/// <para>--------------------------------------------</para>
		/// </summary>
		public bool bBloquerCalcul {
			get { return private_bBloquerCalcul; }
			set { if (value != private_bBloquerCalcul) { private_bBloquerCalcul = value; AjouteHistoriqueModification ("private_bBloquerCalcul");}}
		}
		/// <summary>
		/// <para>--------------------------------------------</para>
		/// <para>accès à : Dépôt</para>
		/// <para>--------------------------------------------</para>
		/// </summary>
		public string sDepot {
			get { return private_sDepot; }
			set {
				if (string.IsNullOrEmpty (value))
				{value = "";} // on remplace les strings nulles par ""
				if (value != private_sDepot)
				{if (!string.IsNullOrEmpty (value)&&value.Length>2){value=value.Substring (0,2);};// on verifie la longueur
				private_sDepot = value; AjouteHistoriqueModification ("private_sDepot");}
			}
		}
		/// <summary>
		/// <para>--------------------------------------------</para>
		/// <para>accès à : evenement déclencheur</para>
		/// <para>--------------------------------------------</para>
		/// </summary>
		public string sEvtDeclencheur {
			get { return private_sEvtDeclencheur; }
			set {
				if (string.IsNullOrEmpty (value))
				{value = "";} // on remplace les strings nulles par ""
				if (value != private_sEvtDeclencheur)
				{if (!string.IsNullOrEmpty (value)&&value.Length>2){value=value.Substring (0,2);};// on verifie la longueur
				private_sEvtDeclencheur = value; AjouteHistoriqueModification ("private_sEvtDeclencheur");}
			}
		}
		/// <summary>
		/// <para>--------------------------------------------</para>
		/// <para>accès à : dernier siret connu pour l'établissement</para>
		/// <para>--------------------------------------------</para>
		/// </summary>
		public string sDernierSiretConnu {
			get { return private_sDernierSiretConnu; }
			set {
				if (string.IsNullOrEmpty (value))
				{value = "";} // on remplace les strings nulles par ""
				if (value != private_sDernierSiretConnu)
				{if (!string.IsNullOrEmpty (value)&&value.Length>14){value=value.Substring (0,14);};// on verifie la longueur
				private_sDernierSiretConnu = value; AjouteHistoriqueModification ("private_sDernierSiretConnu");}
			}
		}

		// -- FIN table DONNEES_SUPERVISEUR_DSN



		// listes exposées

		/// <summary>
		/// indique l'état d'envoi de la DSN
		/// </summary>
		[Bridato.UtilsDivers.TailleEnChaineAttribute(1)]
		public enum EtatDsn
		{	/// <summary>
			/// <para>Par defaut suite à création par copie ou création par saisie</para>
			/// <para>valeur 0</para>
			/// </summary>
			NonDefini = 0,
			/// <summary>
			/// <para>En attente de calcul</para>
			/// <para>valeur 10</para>
			/// </summary>
			AttenteCalcul = 10,
			/// <summary>
			/// <para>au moins une erreur de calcul bloquante</para>
			/// <para>valeur 20</para>
			/// </summary>
			ErreurCalcul = 20,
			/// <summary>
			/// <para>calculee</para>
			/// <para>valeur 30</para>
			/// </summary>
			Calculee = 30,
			/// <summary>
			/// <para>au moins une erreur de controle bloquante</para>
			/// <para>valeur 40</para>
			/// </summary>
			ErreurCtl = 40,
			/// <summary>
			/// <para>au moins un avertissement de controle (pas d'erreur bloquante)</para>
			/// <para>valeur 50</para>
			/// </summary>
			AvertissementCtl = 50,
			/// <summary>
			/// <para>validée</para>
			/// <para>valeur 60</para>
			/// </summary>
			Validee = 60,
			/// <summary>
			/// <para>la dsn est entrée en cours de génération</para>
			/// <para>valeur 70</para>
			/// </summary>
			EnCoursGeneration = 70,
			/// <summary>
			/// <para>au moins une erreur lors de la génération (plantage sur accès base ou autre)</para>
			/// <para>valeur 80</para>
			/// </summary>
			ErreurGeneration = 80,
			/// <summary>
			/// <para>générée mais pas encore envoyee</para>
			/// <para>valeur 90</para>
			/// </summary>
			Generee = 90,
			/// <summary>
			/// <para>En erreur d'envoi</para>
			/// <para>valeur 95</para>
			/// </summary>
			ErreurEnvoi = 95,
			/// <summary>
			/// <para>envoyee, en attente d'acceptation ou de refus</para>
			/// <para>valeur 100</para>
			/// </summary>
			Envoyee = 100,
			/// <summary>
			/// <para>refusee - ce qui signifie que la dsn n'est pas valable (manuellement passee par l'agent pour indiquer au superviseur de la resaisir de toutes pieces)</para>
			/// <para>valeur 110</para>
			/// </summary>
			Refusee = 110,
			/// <summary>
			/// <para>acceptee - ne peut etre mise a l'état acceptee que lorsque l'état est envoyee</para>
			/// <para>valeur 120</para>
			/// </summary>
			Acceptee = 120,
			// Noms employés par la partie 004 pour les mêmes valeurs
			Cree = Generee, Creee = Generee,
			// Noms employés par la génération des DSN (partie 003) pour les mêmes valeurs : la DSN validée attend sa génération
			GenerationDemandee = Validee,
			EnCoursDeGeneration = EnCoursGeneration,
			GenerationTerminee = Generee,
			// Noms employés par le calcul des DSN (partie 003) pour les mêmes valeurs : la DSN demandée attend son calcul
			EnCours = AttenteCalcul, ErreurControle = ErreurCtl,
			// État d'une DSN du calcul (DSN_I_ETAT) tant que son calcul n'est pas fini : une DSN interrompue reste en erreur
			EnErreurSauvVerrou = ErreurCalcul,
		}



		// Usages hors table

		/// <summary>
		/// indique l'état d'envoi de la DSN
		/// </summary>
		public EtatDsn Etat
		{
			// The cast does not check the value, so a stored iEtat that matches no member, for
			// example 15, comes back as an undefined EtatDsn instead of raising an error.
			get { return (EtatDsn)this.iEtat; }
			// Writing goes through iEtat, so the change is recorded under private_iEtat exactly as
			// a direct integer assignment would be.
			set { this.iEtat = (int)value; }
		}
	}
}
