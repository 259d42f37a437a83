/*
 * Declares asynchronous DSN sending and reception work. Reception runs either over a date range
 * whose end may be null, or for one DSN id, and reports progress as position, max and label.
 */
using System;
using System.Threading.Tasks;

namespace BRIDATO.PaieExpert.Calcul.Dossier.Teledeclaration.Dsn
{
	internal interface IEnvoiReceptionDSN
	{
		// Traitements envois
		Task<bool> TraiterEnvois();

		// Traitements réceptions
		Task<bool> TraiterReceptionsDates(DateTime dateD, DateTime? dateF, IProgress<(int position, int max, string libelle)> progress);
		Task<bool> TraiterReceptionsDsn(int dsnId, IProgress<(int position, int max, string libelle)> progress);
	}
}
