/*
 * Checks e-mail addresses by parsing them with MailAddress, and draws random letter-and-digit
 * strings from the cryptographic generator.
 */
using System;
using System.Net.Mail;
using System.Security.Cryptography;

namespace BRIDATO.Util
{
	public static class BRIDATOChaine
	{
		private const string caracteresAlleatoires = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";

		public static bool isValidEmail(string email)
		{
			if (string.IsNullOrWhiteSpace(email))
				return false;
			try
			{
				var adresse = new MailAddress(email);
				return adresse.Address == email.Trim() && adresse.Host.Contains(".");
			}
			catch (FormatException)
			{
				return false;
			}
		}

		/// <summary>
		/// Chaîne de lettres et chiffres tirés au hasard (générateur cryptographique).
		/// </summary>
		public static string genereChaineAlleatoire(int longueur)
			=> RandomNumberGenerator.GetString(caracteresAlleatoires, longueur);
	}
}
