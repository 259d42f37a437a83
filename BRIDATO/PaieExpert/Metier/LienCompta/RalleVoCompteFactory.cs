using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.PaieExpert.Metier.LienCompta.Donnees;

namespace BRIDATO.PaieExpert.Metier.LienCompta
{
	/// <summary>
	/// Factory pour la création des comptes
	/// </summary>
	internal class RalleVoCompteFactory : IEnumerable<RalleVoCompte>
	{
	    /// <summary>
	    /// Cache keyed by the generated code, so one code always maps to one instance. The label
	    /// given on the first creation is the one kept; later calls with another label get the
	    /// cached account.
	    /// </summary>
	    private readonly ConcurrentDictionary<string, RalleVoCompte> ListeDeComptes = new ConcurrentDictionary<string, RalleVoCompte>();

		/// <summary>
		/// Crée un compte
		/// </summary>
		/// <param name="plc">Entité du compte à générer</param>
		/// <param name="longueur">la longueur voulue pour le compte</param>
		/// <param name="suffixeCode">Ajoute un suffixe au code du compte</param>
		/// <param name="suffixeLibelle">Ajoute un suffixe au libellé du compte</param>
		/// <returns>Le compte généré</returns>
		public RalleVoCompte CreerCompte(BRIDATOPlanComptable plc, int longueur, string suffixeCode = "", string suffixeLibelle = "") 
			=> CreerCompte(plc.sCode, plc.sLibelle, longueur, suffixeCode, suffixeLibelle);

        /// <summary>
        /// Crée un compte
        /// </summary>
        /// <param name="code">Code voulu</param>
        /// <param name="libelle">Libellé voulu</param>
        /// <param name="longueur">la longueur voulue pour le compte</param>
        /// <param name="suffixeCode">Ajoute un suffixe au code du compte</param>
        /// <param name="suffixeLibelle">Ajoute un suffixe au libellé du compte</param>
        /// <returns>Le compte généré</returns>
        public RalleVoCompte CreerCompte(string code, string libelle, int longueur, string suffixeCode = "", string suffixeLibelle = "")
        {
            if (suffixeCode == null)
            {
                suffixeCode = String.Empty;
            }

            if (suffixeLibelle == null)
            {
                suffixeLibelle = String.Empty;
            }

            // TrimEnd removes every trailing zero before the suffix is added. Example: code
            // "421000", suffix "12", length 8 gives "421" + "12" = "42112", padded to "42112000".
            // PadRight never truncates, so a result longer than longueur stays long.
            var codeGenere = (code.TrimEnd('0') + suffixeCode).PadRight(longueur, '0');
            if (!ListeDeComptes.TryGetValue(codeGenere, out var retour))
            {
                // Spaces and dashes are trimmed from both ends, so an empty suffix does not leave
                // a trailing space. Example: "Salaires " becomes "Salaires".
                ListeDeComptes.TryAdd(codeGenere, retour = new RalleVoCompte(codeGenere, (libelle + " " + suffixeLibelle).Trim(' ', '-')));
            }

            return retour;
        }

        /// <summary>
        /// ConcurrentDictionary gives no defined order; sort through CompareTo when order matters.
        /// </summary>
        public IEnumerator<RalleVoCompte> GetEnumerator() => ListeDeComptes.Values.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => ListeDeComptes.Values.GetEnumerator();

        public void Clear() => ListeDeComptes.Clear();
	}
}
