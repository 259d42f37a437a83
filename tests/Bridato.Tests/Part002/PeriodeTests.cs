/*
 * The tests check how Periode treats its bounds in Contenir and Chevaucher, and its count of
 * working days.
 */
using System;
using Bridato.UtilsDivers;
using Xunit;

namespace Bridato.Tests.Part002
{
	public class PeriodeTests
	{
		[Fact]
		public void ContenirPrendLesBornesEtLaisseOuverteUneBorneAbsente()
		{
			var fevrier = new Periode(2024, 2);
			Assert.True(fevrier.Contenir(new DateTime(2024, 2, 1)));
			// 18:30 on the last day still counts, so the end bound covers the whole day.
			Assert.True(fevrier.Contenir(new DateTime(2024, 2, 29, 18, 30, 0)));
			Assert.False(fevrier.Contenir(new DateTime(2024, 3, 1)));
			Assert.False(fevrier.Contenir(null));
			Assert.True(new Periode(new DateTime(2024, 2, 1), null).Contenir(new DateTime(2090, 1, 1)));
			Assert.True(new Periode(2023).Contenir(new DateTime(2023, 12, 31)));
		}

		[Fact]
		public void ChevaucherDemandeAuMoinsUnJourCommun()
		{
			// Built from a single date, the period is the whole month of that date, which is why
			// the Chevaucher checks below work on February.
			var fevrier = new Periode(new DateTime(2024, 2, 10));
			// A range that ends on 1 February shares that one day and is enough to overlap.
			Assert.True(fevrier.Chevaucher(new Periode(new DateTime(2024, 1, 15), new DateTime(2024, 2, 1))));
			Assert.False(fevrier.Chevaucher(new Periode(new DateTime(2024, 1, 1), new DateTime(2024, 1, 31))));
			Assert.False(fevrier.Chevaucher(new DateTime(2024, 3, 1), null));
			Assert.True(fevrier.Chevaucher(null, new DateTime(2024, 2, 29)));
			// February 2024 has 29 days: four full weeks give 20 weekdays, and the 29th is a
			// Thursday, which makes 21.
			Assert.Equal(21, fevrier.NbJoursOuvres());
		}
	}
}
