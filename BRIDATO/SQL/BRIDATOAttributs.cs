using System;

namespace BRIDATO.SQL
{
	/// <summary>
	/// Colonne d'une table : posé sur le champ privé "private_X" d'un enregistrement BRIDATOEnr.
	/// Forme positionnelle : (colonne, clé primaire, valeur par défaut, modifiable, nullable, version, longueur[, longueur fixe]).
	/// Les noms d'arguments des formes nommées varient selon les fichiers générés ; ils sont ramenés ici aux mêmes propriétés.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false)]
	public partial class BRIDATOAttributRubriqueBdd : Attribute
	{
		/// <summary>Pas de valeur par défaut en base (la colonne est toujours fournie à l'insertion).</summary>
		public const ACDSQLConst SQLCONST_PAS_DE_DEFAUT = ACDSQLConst.PAS_DE_DEFAUT;
		/// <summary>Colonne alimentée par la base (clé auto-incrémentée).</summary>
		public const ACDSQLConst SQLCONST_AUTOINCREMENT = ACDSQLConst.AUTOINCREMENT;

		/// <summary>Nom de la colonne (majuscules).</summary>
		public string sNom { get; }
		/// <summary>La colonne fait partie de la clé primaire.</summary>
		public bool bClePrimaire { get; }
		/// <summary>Valeur par défaut : une constante ACDSQLConst, un DefautValeurBdd ou un littéral ("0", "false", …).</summary>
		public object oValeurDefaut { get; }
		/// <summary>La colonne accepte NULL.</summary>
		public bool bNullable { get; }
		/// <summary>Version de la structure dans laquelle la colonne est apparue (6e argument positionnel).</summary>
		public int iVersion { get; }
		/// <summary>Longueur de la colonne (7e argument positionnel ; 0 pour les nombres).</summary>
		public int iLongueur { get; }
		/// <summary>8e argument positionnel (longueur fixe).</summary>
		public int iLongueurFixe { get; }

		public BRIDATOAttributRubriqueBdd(string nom = null, bool bCleDePrimaire = false, object sValeurDefaut = null,
			bool bInitialisable = true, bool bNullable = false, int idColonne = 0, int iTailleCaractère = 0, int iLngFixe = 0,
			string Nom = null, bool bDefaut = false, string sValeurPourDefaut = null, int iTailleMinPourValeurParDefaut = 0,
			int taille = 0, int tailleMax = 0, bool isCle = false, bool isUnique = false, bool canWrite = true,
			bool bObligatoire = false, int iLngMax = 0, object estNull = null, bool bModifiable = false,
			bool isString = false, int iTaille = 0, bool bTriable = false, bool bAfficheInConsole = false,
			string nomColonne = null, int nLargeurMax = 0, bool bClePrimaire = false, string defaultValue = null,
			bool bAuto = false, bool PK = false, object nullable = null, object Type = null, object acdsqlcst = null,
			int length = 0, bool bIdentifiant = false, int nLongueur = 0, int longueur = 0, int BRIDATOFiltreTypes = 0,
			int iLongueur = 0, object typeSQL = null, bool colonneNull = false, bool clPrimaire = false, bool bOptionnel = false)
		{
			this.sNom = nom ?? Nom ?? nomColonne;
			this.bClePrimaire = bCleDePrimaire || isCle || bClePrimaire || PK || clPrimaire || bIdentifiant;
			this.oValeurDefaut = sValeurDefaut ?? sValeurPourDefaut ?? defaultValue ?? acdsqlcst;
			this.bNullable = bNullable || colonneNull || bOptionnel || isUnique || bTriable
				|| (nullable is ACDSQLConst n && n != ACDSQLConst.NONAUTORISE)
				|| (estNull is ACDSQLConst e && e != ACDSQLConst.NOT_NULL);
			this.iVersion = Math.Max(Math.Max(Math.Max(idColonne, iTailleMinPourValeurParDefaut), Math.Max(nLargeurMax, iLngMax)), BRIDATOFiltreTypes);
			if (!isString)
				this.iVersion = Math.Max(this.iVersion, taille);
			this.iLongueur = Math.Max(Math.Max(Math.Max(iTailleCaractère, iTaille), Math.Max(tailleMax, longueur)), Math.Max(Math.Max(length, nLongueur), iLongueur));
			if (isString)
				this.iLongueur = Math.Max(this.iLongueur, taille);
			this.iLongueurFixe = iLngFixe;
		}

		/// <summary>
		/// Forme sans valeur par défaut : (colonne, clé primaire, modifiable, nullable, version, longueur).
		/// </summary>
		public BRIDATOAttributRubriqueBdd(string nom, bool bCleDePrimaire, bool bInitialisable, bool bNullable, int idColonne, int iTailleCaractère)
		{
			this.sNom = nom;
			this.bClePrimaire = bCleDePrimaire;
			this.bNullable = bNullable;
			this.iVersion = idColonne;
			this.iLongueur = iTailleCaractère;
		}
	}

	/// <summary>
	/// Table d'un enregistrement BRIDATOEnr.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class BRIDATOAttributTableBdd : Attribute
	{
		/// <summary>Nom de la table (majuscules).</summary>
		public string sNom { get; }

		public bool CheminDAOParDefaut { get; set; }

		public BRIDATOAttributTableBdd(string nom = null, bool bCreateSiAbsente = false, bool bEffaceA_La_Suppression = false, string nomTable = null, bool bAfficheInConsole = false, bool bTriable = false)
		{
			this.sNom = nom ?? nomTable;
		}
	}

	/// <summary>
	/// Relation vers une autre table, lue par BRIDATOTable.getArrayTableLie(nomRelation).
	/// </summary>
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
	public class BRIDATOAttributCleExterneBdd : Attribute
	{
		public string sNomRelation { get; }
		/// <summary>"TABLE.COLONNE" de la table de l'enregistrement.</summary>
		public string sColonneLocale { get; }
		/// <summary>"TABLE.COLONNE" de la table liée.</summary>
		public string sColonneCible { get; }
		public int iCardinaliteMin { get; }
		public int iCardinaliteMax { get; }

		public BRIDATOAttributCleExterneBdd(string nomRelation, string colonneLocale, string colonneCible, int cardinaliteMin, int cardinaliteMax)
		{
			this.sNomRelation = nomRelation;
			this.sColonneLocale = colonneLocale;
			this.sColonneCible = colonneCible;
			this.iCardinaliteMin = cardinaliteMin;
			this.iCardinaliteMax = cardinaliteMax;
		}
	}

	/// <summary>
	/// Attribut de table qui restreint les lignes visibles selon la connexion (jointures et conditions ajoutées).
	/// </summary>
	public interface IACDAttributSecurite
	{
		string getJointureSecurite(BRIDATOBddCnx cnx, BRIDATOAttributTableBdd tableASecuriser);
		string getWhereSecurite(BRIDATOBddCnx cnx, BRIDATOAttributTableBdd tableASecuriser);
		string[] getTablesJointureSecurite(BRIDATOBddCnx cnx);
	}

	/// <summary>
	/// Valeur par défaut non renseignée (même sens que ACDSQLConst.PAS_DE_DEFAUT).
	/// </summary>
	public enum DefautValeurBdd
	{
		NonRenseigne = 0
	}
}
