/*
 * Declares a single asynchronous reception-processing call whose task yields a boolean.
 */
using System.Threading.Tasks;

namespace BRIDATO.PaieExpert.Calcul.Dossier.Teledeclaration.FicheParametrageOC
{
	internal interface IReceptionFicheParametrageOC
	{
		// Traitements réceptions
		Task<bool> TraiterReceptions();
	}
}
