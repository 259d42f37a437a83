namespace Bridato.UtilsDivers.Teledeclaration
{
	/// <summary>
	/// Portails de télédéclaration.
	/// </summary>
	public enum EnumWebServices
	{
		NetEntrepriseWS,
		JeDéclare
	}

	/// <summary>
	/// Un appel aux services d'un portail de télédéclaration.
	/// </summary>
	public interface IAppelWs
	{
		EnumWebServices WebService { get; }
	}
}
