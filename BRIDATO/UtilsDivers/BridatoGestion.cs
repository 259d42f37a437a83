using System;
using System.Text.RegularExpressions;

namespace Bridato.UtilsDivers
{
	public static class BridatoGestion
	{
		public static bool CheckLuhn(string chaine)
		{
			// Any non-integer string is rejected before the digits are summed.
			if (!chaine.EstNombreEntier())
				return false;

			int total = 0;
			bool impair = false;
			// Digits are read from the right; every second one is doubled and 9 is taken off when
			// it reaches two digits. Example: "18" gives 8 + (1×2) = 10, a multiple of 10, so it
			// passes.
			for (int i = chaine.Length - 1; i >= 0; i--)
			{
				int cur = int.Parse(chaine[i].ToString());
				if (impair)
				{
					cur *= 2;
					if (cur >= 10)
						cur -= 9;
				}
				total += cur;
				impair = !impair;
			}
			return total % 10 == 0;
		}

		/// <summary>
		/// Test si le numéro de SIREN est valide
		/// </summary>
		/// <param name="siren">le numéro de siren</param>
		public static bool EstSirenCorrect(string siren)
		{
			if (string.IsNullOrEmpty(siren))
			{
				return false;
			}

			if (siren.Length != 9)
			{
				return false;
			}

			return CheckLuhn(siren);
		}

		/// <summary>
		/// Test si le numéro de SIRET est valide
		/// </summary>
		/// <param name="siret">le numéro de siret</param>
		public static bool EstSiretCorrect(string siret)
		{
			if (string.IsNullOrEmpty(siret))
			{
				return false;
			}

			if (siret.Length != 14)
			{
				return false;
			}

			return CheckLuhn(siret);
		}

		/// <summary>
		/// Test si le numéro de SIRET est valide
		/// </summary>
		/// <param name="siren">le numéro de siren</param>
		/// <param name="nic">le numero de nic</param>
		public static bool EstSiretCorrect(string siren, string nic)
		{
			// A SIRET made of SIREN plus NIC must pass both the 9-digit check and the 14-digit
			// check on the joined string.
			if (string.IsNullOrEmpty(siren) || string.IsNullOrEmpty(nic))
			{
				return false;
			}

			if (siren.Length != 9 || nic.Length != 5)
			{
				return false;
			}

			if (!EstSirenCorrect(siren))
			{
				return false;
			}

			return EstSiretCorrect(siren + nic);
		}

		/// <summary>
		/// Test si le numéro de voie est valide
		/// </summary>
		/// <param name="numVoie">le numéro de la voie à tester</param>
		public static bool NumeroVoieCorrect(string numVoie)
		{
			// An empty street number is accepted, because the field is optional.
			if (string.IsNullOrEmpty(numVoie))
			{
				return true;
			}

			if (numVoie.Length > 5)
			{
				return false;
			}

			// Allows up to four digits with an optional capital letter, or up to three digits, a
			// space and one capital letter; the empty string also matches the first branch.
			return Regex.IsMatch(numVoie, @"^(([0-9]{0,4}[A-Z]?)|([0-9]{1,3}\ [A-Z]{1}))$");
		}

		/// <summary>
		/// Test si le nom de voie est valide
		/// </summary>
		/// <param name="nomVoie">le nom de la voie à tester</param>
		public static bool NomVoieCorrect(string nomVoie)
		{
			// Null or blank turns into "", which fails the 1-to-46 length, so a street name is
			// required.
			return Regex.IsMatch(string.IsNullOrEmpty(nomVoie) ? "" : nomVoie.Trim(), @"^[a-zA-Z0-9\ ]{1,46}$");
		}

		/// <summary>
		/// Test si le complement d'adresse est valide
		/// </summary>
		/// <param name="complementAdresse">le complement d'adresse</param>
		public static bool ComplementAdresseCorrect(string complementAdresse)
		{
			// Here the length goes from 0, so an empty complement is accepted.
			return Regex.IsMatch(string.IsNullOrEmpty(complementAdresse) ? "" : complementAdresse.Trim(), @"^[a-zA-Z0-9\ ]{0,50}$");
		}

		/// <summary>
		/// Test si la ville est valide
		/// </summary>
		/// <param name="ville">le nom de la ville à tester</param>
		public static bool VilleCorrecte(string ville)
		{
			return Regex.IsMatch(string.IsNullOrEmpty(ville) ? "" : ville.Trim(), @"^[a-zA-Z0-9\ ]{0,50}$");
		}


		/// <summary>
		/// Test si le nom est correct (forme) : minuscules/majuscules, chiffres et signes de ponctuation autorisés.
		/// </summary>
		/// <param name="nom">Le nom à tester.</param>
		/// <returns>Vrai si cet élément remplit les critères.</returns>
		public static bool EstNomCorrect(string nom)
		{
			if (string.IsNullOrEmpty(nom))
			{
				return false;
			}

			if (nom.Length > 80)
			{
				return false;
			}

			// Words made of letters joined by a single hyphen, apostrophe or space, with an
			// optional leading apostrophe and at most one "--" separating two parts.
			if (!Regex.IsMatch(nom, @"^'?\w+([-' ]\w+)*(--'?\w+([-' ]\w+)*)?$", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant))
			{
				return false;
			}

			// A civility prefix followed by a space is rejected even when the shape is correct.
			if (Regex.IsMatch(nom, @"^(MR |MME |MONSIEUR |MADAME |MLE |MLLE |MADEMOISELLE )", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant))
			{
				return false;
			}

			// \w also accepts digits, hence this separate test.
			if (Regex.IsMatch(nom, @"[0-9]"))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Test si le prénom est correct (forme) : minuscules/majuscules, chiffres et signes de ponctuation autorisés.
		/// </summary>
		/// <param name="prenom">Le nom à tester.</param>
		/// <returns>Vrai si cet élément remplit les critères.</returns>
		public static bool EstPrenomCorrect(string prenom)
		{
			if (string.IsNullOrEmpty(prenom))
			{
				return false;
			}

			if (prenom.Length > 40)
			{
				return false;
			}

			if (!Regex.IsMatch(prenom, @"^\w+([-' ]\w+)*$", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant))
			{
				return false;
			}

			if (Regex.IsMatch(prenom, @"^(MR |MME |MONSIEUR |MADAME |MLE |MLLE |MADEMOISELLE )", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant))
			{
				return false;
			}

			if (Regex.IsMatch(prenom, @"[0-9]"))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Contrôle de la validité d'un email
		/// </summary>
		/// <param name="email">L'email à tester</param>
		public static bool ControleEMail(string email)
		{
			if (string.IsNullOrEmpty(email))
			{
				return false;
			}

			// The pattern is not anchored, so the address only has to contain something that looks
			// like an e-mail; top-level domains of 2 to 4 letters.
			Regex testMail = new Regex(@"\b[a-zA-Z0-9._%+-]+@[a-zA-Z0-9.-]+\.[a-zA-Z]{2,4}\b");
			if (!testMail.IsMatch(email))
			{
				return false;
			}

			return true;
		}
	}
}
