using System;
using System.Linq.Expressions;

namespace BRIDATO.SQL
{
	/// <summary>
	/// Fonctions SQL importées par "using static".
	/// </summary>
	public static class BRIDATOSqlFunctions
	{
	}

	public static class BRIDATOTypeEnrExtension
	{
		/// <summary>
		/// Nom de la table d'un type d'enregistrement BRIDATOEnr.
		/// </summary>
		public static string NomTable(this Type typeEnr) => BRIDATOModeleEnr.Recuperer(typeEnr).sNomTable;
	}

	public static class BridatoEntityExtension
	{
		/// <summary>
		/// Nom de la colonne de la propriété nomPropriete d'un type d'enregistrement BRIDATOEnr.
		/// </summary>
		public static string NomChamp(Type typeEnr, string nomPropriete)
			=> BRIDATOModeleEnr.Recuperer(typeEnr).RecupererColonneParPropriete(nomPropriete)?.sNom
				?? throw new ArgumentException($"La propriété {nomPropriete} de {typeEnr.Name} n'est pas une colonne");
	}

	public static class ObjectHelper
	{
		/// <summary>
		/// Nom de la propriété lue par l'expression (() => x.Propriete).
		/// </summary>
		public static string GetPropertyName<TValeur>(Expression<Func<TValeur>> expression)
			=> ((MemberExpression)expression.Body).Member.Name;
	}

	/// <summary>
	/// Base des classes métier qui travaillent sur une connexion.
	/// </summary>
	public abstract class BRIDATOMetier
	{
		protected readonly BRIDATOBddCnx cnx;

		protected BRIDATOMetier(BRIDATOBddCnx cnx)
		{
			this.cnx = cnx;
		}
	}
}
