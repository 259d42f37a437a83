/*
 * States of effective hours, numbered from 1: _FORCE is 1, _VALIDE 2 and _RECUPERE 3.
 */
#region


#endregion

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	public enum BRIDATOEnumEtatHeuresEffectives
	{
		 _FORCE = 1
		,_VALIDE
		,_RECUPERE
	};
}
