namespace BRIDATO.PaieExpert.Metier.Entites.LienCompta
{
	/// <summary>
	/// Ventilation d'un compte du plan comptable (PLC_I_VENTILATION)
	/// </summary>
	public enum TypeVentilationCompta
	{
	}
}
