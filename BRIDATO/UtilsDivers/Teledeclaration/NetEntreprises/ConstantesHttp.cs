using System.Net.Http.Headers;
using System.Reflection;

namespace Bridato.UtilsDivers.Teledeclaration.NetEntreprises
{
	public static class ConstantesHttp
	{
		/// <summary>
		/// User-Agent des appels aux services : le logiciel et la version du programme.
		/// </summary>
		public static readonly ProductInfoHeaderValue UserAgent = new ProductInfoHeaderValue("BRIDATO-PAIE", (Assembly.GetEntryAssembly() ?? typeof(ConstantesHttp).Assembly).GetName().Version.ToString());
	}
}
