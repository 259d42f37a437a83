/*
 * Hashes text as UTF-8 with MD5 or SHA-256 and returns the digest as lowercase hex; a null text
 * hashes like an empty string.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace BRIDATO.Util
{
	public static class Secu
	{
		public enum VersionHash
		{
			MD5,
			SHA256
		}
	}

	public static class BRIDATOCryptographie
	{
		/// <summary>
		/// Empreinte hexadécimale (minuscules) du texte en UTF-8.
		/// </summary>
		public static string GenererHash(string texte, Secu.VersionHash version)
		{
			byte[] octets = Encoding.UTF8.GetBytes(texte ?? string.Empty);
			// Any value other than MD5 falls through to SHA-256.
			byte[] empreinte = version == Secu.VersionHash.MD5 ? MD5.HashData(octets) : SHA256.HashData(octets);
			return Convert.ToHexString(empreinte).ToLowerInvariant();
		}
	}
}
