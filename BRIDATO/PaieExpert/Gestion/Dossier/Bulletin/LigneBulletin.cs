/*
 * Plain data carrier for one payslip line: the record constructor copies each value from a
 * BRIDATOEnrLigne_bulletin and adds two print flags supplied by the caller, while the empty
 * constructor leaves strings null and numbers zero. The auto-properties do no truncation,
 * validation or change recording, and setting them does not alter the source record, so edits stay
 * on this object.
 */
using System;
using BRIDATO.PaieExpert.Gestion.Commun;

namespace BRIDATO.PaieExpert.Gestion.Dossier.Bulletin
{
	public class LigneBulletin
	{

		public Int32 idId { get; set; }
		public Int32 idBul { get; set; }
		public Int32 idRub { get; set; }
		public string sLibelle { get; set; }

		public double rMt1 { get; set; }

		public double rMt2 { get; set; }

		public double rMt3 { get; set; }

		public double rMt4 { get; set; }

		public double rMt5 { get; set; }

		public double rMt6 { get; set; }

		public double rMt7 { get; set; }

		public double rMt8 { get; set; }

		public double rMt9 { get; set; }

		public double rMt10 { get; set; }
		public bool bCrds { get; set; }

		public bool bForfSoc { get; set; }

		public string sExpl { get; set; }

		public string sLib { get; set; }

		public Int32 iCodeClarifie { get; set; }

		public Int32 idAff { get; set; }

		public string sIdPas { get; set; }

		public Int32 iTypeRgcp { get; set; }

		public bool bImprimer { get; set; }
		public bool bImprimerGras { get; set; }

		public LigneBulletin()
		{ }
		/// <summary>
		/// The two print flags are not read from enr but chosen by the caller; this.bImprimer and
		/// this.bImprimerGras are needed because the parameters share the property names.
		/// </summary>
		public LigneBulletin(BRIDATOEnrLigne_bulletin enr, bool bImprimer, bool bImprimerGras)
		{

			idId = enr.idId;
			idBul = enr.idBul;
			idRub = enr.idRub;
			sLibelle = enr.sLibelle;
			rMt1 = enr.rMt1;
			rMt2 = enr.rMt2;
			rMt3 = enr.rMt3;
			rMt4 = enr.rMt4;
			rMt5 = enr.rMt5;
			rMt6 = enr.rMt6;
			rMt7 = enr.rMt7;
			rMt8 = enr.rMt8;
			rMt9 = enr.rMt9;
			rMt10 = enr.rMt10;
			bCrds = enr.bCrds;
			bForfSoc = enr.bForfSoc;
			sExpl = enr.sExpl;
			sLib = enr.sLib;
			iCodeClarifie = enr.iCodeClarifie;
			idAff = enr.idAff;
			sIdPas = enr.sIdPas;
			iTypeRgcp = enr.iTypeRgcp;
			this.bImprimer = bImprimer;
			this.bImprimerGras = bImprimerGras;

		}

	}
}
