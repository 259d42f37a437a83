/*
 * A PieceJointe is built from a file name and base64 content, and the test checks which parsed
 * views it exposes.
 */
using System;
using System.Text;
using Bridato.UtilsDivers.Teledeclaration.JeDeclare;
using Xunit;

namespace Bridato.Tests.Part002
{
	public class PieceJointeTests
	{
		[Fact]
		public void RetourEdiNeoresEstReconnuParSonContenu()
		{
			// Code page 1252 is not available on .NET Core until this provider is registered.
			Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
			var xml = "<GIPMDS xmlns=\"https://gipmds/1.0\"><RO><RO_R001>123456</RO_R001></RO></GIPMDS>";
			var pj = new PieceJointe("retour.edi", Convert.ToBase64String(Encoding.GetEncoding(1252).GetBytes(xml)));

			Assert.Null(pj.Rapport);
			Assert.Null(pj.EnveloppeAA);
			Assert.Equal("123456", pj.Neores.RO.RO_R001.Value);
			// One byte under a .pdf name gives no Neores view.
			Assert.Null(new PieceJointe("retour.pdf", Convert.ToBase64String(new byte[] { 1 })).Neores);
		}
	}
}
