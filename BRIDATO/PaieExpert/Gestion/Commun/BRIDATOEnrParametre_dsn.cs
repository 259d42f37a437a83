/*
 * Holds one DSN parameter row in memory: a code, a label, a formula text, a sub-formula flag, a
 * phase number and start and end dates kept as strings. Setters turn null into empty, cut strings
 * to their attribute length, check dates with BRIDATODate.DateValide, and pass a real change to
 * AjouteHistoriqueModification. DateDebut and DateFin turn the stored strings into DateTime
 * values, using the widest bounds when a date is empty so the range is open on that side.
 */
using System;
using BRIDATO.Util;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
	[BRIDATOAttributTableBdd("PARAMETRE_DSN", false, false)]
	public class BRIDATOEnrParametre_dsn : BRIDATOEnr {
		[BRIDATOAttributRubriqueBdd("PD_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.BDDNULL, true, false,1)]
		int private_idId;
		[BRIDATOAttributRubriqueBdd("PD_CODE",  false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BDDNULL, true, false,1,24)]
		string private_sCode = "";


		/// <summary>
		/// Computed on each read, not stored: an empty start yields DateTime.MinValue, so DateDebut
		/// &lt;= d holds for every date d; a non-empty string is parsed with DateChaineVersDateTime
		/// in format JJMMMMAAAA.
		/// </summary>
		public DateTime DateDebut => (!string.IsNullOrEmpty(dDateDebut))
			? BRIDATODate.DateChaineVersDateTime(dDateDebut, BRIDATODate.Format.JJMMMMAAAA)
			: DateTime.MinValue;

		/// <summary>
		/// An empty end yields DateTime.MaxValue, so d &lt;= DateFin holds for every d; with both
		/// dates empty the pair covers every date.
		/// </summary>
		public DateTime DateFin => (!string.IsNullOrEmpty(dDateFin))
			? BRIDATODate.DateChaineVersDateTime(dDateFin, BRIDATODate.Format.JJMMMMAAAA)
			: DateTime.MaxValue;

		/// <summary>
		/// Unlike the other text fields, the two dates carry "0" as third attribute argument rather
		/// than BDDNULL.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("PD_DATE_DEBUT",  false, "0", true, false,1,8)]
		string private_dDateDebut = "";
		[BRIDATOAttributRubriqueBdd("PD_DATE_FIN",  false, "0", true, false,1,8)]
		string private_dDateFin = "";
		[BRIDATOAttributRubriqueBdd("PD_LIB",  false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BDDNULL, true, false,1,130)]
		string private_sLib = "";
		[BRIDATOAttributRubriqueBdd("PD_MEMO_FORMULE",  false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BDDNULL, true, false,1,65536)]
		string private_sFormule = "";
		[BRIDATOAttributRubriqueBdd("PD_B_SOUS_FORMULE",  false, "false", true, false,1)]
		bool private_bSousFormule = false;
		/// <summary>
		/// The field has no initializer, so a new instance starts at 0 even though the attribute
		/// carries "2".
		/// </summary>
		[BRIDATOAttributRubriqueBdd("PD_I_PHASE",  false, "2", true, false,1)]
		Int32 private_iPhase;
		public override System.Type getTypeBRIDATOTable(){ return typeof(BRIDATOTableParametre_dsn);}
		public override string ToString() { return private_idId.ToString(); }
		public Int32 idId {
			get { return private_idId;}
			set { if(value!=private_idId) { private_idId=value; AjouteHistoriqueModification("private_idId"); }}
		}

		public string sCode {
			get { return private_sCode;}
			set { if (string.IsNullOrEmpty(value)) value = "";
				  // Example: a 30-character code keeps only its first 24 characters.
				  if(value!=private_sCode) { if (!string.IsNullOrEmpty(value) && value.Length > 24) value = value.Substring(0, 24);
																																								   this.private_sCode = value; AjouteHistoriqueModification("private_sCode"); }}
		}
		public string dDateDebut {
			get { return private_dDateDebut;}
			set { if (string.IsNullOrEmpty(value)) value = "";
				  // Throws BRIDATOEnrExceptionDateInvalide before assigning, leaving the old start
				  // date and the history untouched; dDateFin behaves the same way.
				  if(value!=private_dDateDebut) { if (!string.IsNullOrEmpty(value) && !BRIDATODate.DateValide(value, BRIDATODate.Format.JJMMMMAAAA)) throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");
																																								   private_dDateDebut = value; AjouteHistoriqueModification("private_dDateDebut"); }}
		}
		public string dDateFin {
			get { return private_dDateFin;}
			set { if (string.IsNullOrEmpty(value)) value = "";
				  if(value!=private_dDateFin) { if (!string.IsNullOrEmpty(value) && !BRIDATODate.DateValide(value, BRIDATODate.Format.JJMMMMAAAA)) throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");
																																								   private_dDateFin = value; AjouteHistoriqueModification("private_dDateFin"); }}
		}
		public string sLib {
			get { return private_sLib;}
			set { if (string.IsNullOrEmpty(value)) value = "";
				  if(value!=private_sLib) { if (!string.IsNullOrEmpty(value) && value.Length > 130) value = value.Substring(0, 130);
																																								   this.private_sLib = value; AjouteHistoriqueModification("private_sLib"); }}
		}
		public string sFormule {
			get { return private_sFormule;}
			set { if (string.IsNullOrEmpty(value)) value = "";
				  // The 65536 cut matches the attribute's trailing number, so longer formula text
				  // is shortened rather than rejected.
				  if(value!=private_sFormule) { if (!string.IsNullOrEmpty(value) && value.Length > 65536) value = value.Substring(0, 65536);
																																								   this.private_sFormule = value; AjouteHistoriqueModification("private_sFormule"); }}
		}
		public bool bSousFormule {
			get { return private_bSousFormule;}
			set { if(value!=private_bSousFormule) { private_bSousFormule=value; AjouteHistoriqueModification("private_bSousFormule"); }}
		}
		public Int32 iPhase {
			get { return private_iPhase;}
			set { if(value!=private_iPhase) { private_iPhase=value; AjouteHistoriqueModification("private_iPhase"); }}
		}
	}
}
