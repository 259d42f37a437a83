namespace BRIDATO.PaieExpert.Metier.Entites.LienCompta
{
	/// <summary>
	/// Option d'un compte du plan comptable (PLC_I_OPTION)
	/// </summary>
	public enum OptionPlanComptable
	{
	}
}
