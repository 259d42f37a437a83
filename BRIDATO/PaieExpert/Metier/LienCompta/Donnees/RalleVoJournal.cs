/*
 * Holds the code, label and type of an accounting journal; the constructor rejects a null or empty
 * code, and CreerJournalAsync accepts only the OperationsDiverses and Tresorerie types.
 */
using System;

namespace BRIDATO.PaieExpert.Metier.LienCompta.Donnees
{
	internal sealed class RalleVoJournal
	{
        public string Code { get; private set; }

        public string Libelle { get; private set; }

        public TypeJournal TypeJournal { get; private set; }

		public RalleVoJournal(string code, string libelle, TypeJournal typeJournal)
		{
            if (String.IsNullOrEmpty(code))
            {
                throw new Exception("Le code journal n'est pas renseigné");
            }

            this.Code = code;
            this.TypeJournal = typeJournal;
            this.Libelle = libelle;		
		}
	}
}
