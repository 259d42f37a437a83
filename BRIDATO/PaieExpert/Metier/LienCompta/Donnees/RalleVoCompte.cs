using System;

namespace BRIDATO.PaieExpert.Metier.LienCompta.Donnees
{
	/// <summary>
	/// Représentation d'un compte comptable
	/// </summary>
	public sealed class RalleVoCompte : IComparable<RalleVoCompte>
    {
        /// <summary>
        /// Code du compte
        /// </summary>
        public string Code { get; private set; }

        /// <summary>
        /// Libellé du compte
        /// </summary>
        public string Libelle { get; private set; }

		/// <summary>
		/// Constructeur du compte
		/// </summary>
		/// <param name="code">Code de ce nouveau compte</param>
		/// <param name="libelle">Libellé de ce nouveau compte</param>
		public RalleVoCompte(string code, string libelle)
		{
            // An empty code is rejected so that CompareTo and the factory keys always have a
            // value.
            if (String.IsNullOrEmpty(code))
            {
                throw new ArgumentNullException(nameof(code), "le code de compte doit être renseigné");
            }

            Code = code;
            Libelle = libelle;
        }

        /// <summary>
        /// Accounts sort by code only; two accounts with the same code compare equal whatever their
        /// label.
        /// </summary>
        public int CompareTo(RalleVoCompte other) => Code.CompareTo(other.Code);
    }
}
