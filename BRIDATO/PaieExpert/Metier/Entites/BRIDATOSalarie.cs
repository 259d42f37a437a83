/*
 * Holds one employee record as an entity whose backing fields carry KbmField column names, types
 * and widths: identity, civil status, birth data, address, tax and residence-permit data, bank
 * details and a free-text memo. Every text value sits behind a property that stores "" when given
 * null and returns "" when the field is null or empty, so callers never read null text. Dates are
 * kept as 8-character strings and are also exposed as DateTime? through wrapper properties that
 * convert with BRIDATODate in the AAAAMMJJ format. Values come in from a BRIDATOEnrSalarie through
 * the copying constructor and go back out through CopierValeursVersEnr. Derived properties pick
 * the name to display and supply fallback country codes.
 */
using System;
using System.Collections.Generic;
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.Util;

namespace BRIDATO.PaieExpert.Metier.Entites
{
	public sealed class BRIDATOSalarie
	{
		/// <summary>
		/// Record key. CopierValeursVersEnr does not write it back, so the target record keeps
		/// whatever id it already has.
		/// </summary>
		[KbmField("SAL_ID", FieldType.Int32)]
		public int idId { get; set; }

		/// <summary>
		/// The column attribute sits on the private field, not the property. That field stays null
		/// only until the first assignment, because the setter turns null into "".
		/// </summary>
		[KbmField("SAL_TITRE", FieldType.Char, 2)]
		private string private_sTitre;
		/// <summary>
		/// Null and empty read the same way: a never-assigned field returns "", and so does a field
		/// set to "". Every text property below follows this same get/set pattern.
		/// </summary>
		public string sTitre
		{
			get
			{
				if (!string.IsNullOrEmpty(private_sTitre))
				{
					return private_sTitre;
				}
				return "";
			}
			set
			{
				if (value == null)
				{
					value = "";
				}
				private_sTitre = value;
			}
		}


		[KbmField("SAL_MATRICULE", FieldType.Char, 30)]
		private string private_sMatricule;
		public string sMatricule
		{
			get
			{
				if (!string.IsNullOrEmpty(private_sMatricule))
				{
					return private_sMatricule;
				}
				return "";
			}
			set
			{
				if (value == null)
				{
					value = "";
				}
				private_sMatricule = value;
			}
		}


		[KbmField("SAL_NOM_USAGE", FieldType.Char, 80)]
		private string private_sNomUsage;
		public string sNomUsage
		{
			get
			{
				if (!string.IsNullOrEmpty(private_sNomUsage))
				{
					return private_sNomUsage;
				}
				return "";
			}
			set
			{
				if (value == null)
				{
					value = "";
				}
				private_sNomUsage = value;
			}
		}


		[KbmField("SAL_PRENOM", FieldType.Char, 80)]
		private string private_sPrenom;
		public string sPrenom
		{
			get
			{
				if (!string.IsNullOrEmpty(private_sPrenom))
				{
					return private_sPrenom;
				}
				return "";
			}
			set
			{
				if (value == null)
				{
					value = "";
				}
				private_sPrenom = value;
			}
		}


		[KbmField("SAL_TEL", FieldType.Char, 20)]
		private string private_sTel;
		public string sTel
		{
			get
			{
				if (!string.IsNullOrEmpty(private_sTel))
				{
					return private_sTel;
				}
				return "";
			}
			set
			{
				if (value == null)
				{
					value = "";
				}
				private_sTel = value;
			}
		}


		[KbmField("SAL_EMAIL", FieldType.Char, 100)]
		private string private_sEmail;
		public string sEmail
		{
			get
			{
				if (!string.IsNullOrEmpty(private_sEmail))
				{
					return private_sEmail;
				}
				return "";
			}
			set
			{
				if (value == null)
				{
					value = "";
				}
				private_sEmail = value;
			}
		}


		[KbmField("SAL_NIR", FieldType.Char, 15)]
		private string private_sNir;
		public string sNir
		{
			get
			{
				if (!string.IsNullOrEmpty(private_sNir))
				{
					return private_sNir;
				}
				return "";
			}
			set
			{
				if (value == null)
				{
					value = "";
				}
				private_sNir = value;
			}
		}


		[KbmField("SAL_NOM_NAISSANCE", FieldType.Char, 80)]
		private string private_sNomNaissance;
		public string sNomNaissance
		{
			get
			{
				if (!string.IsNullOrEmpty(private_sNomNaissance))
				{
					return private_sNomNaissance;
				}
				return "";
			}
			set
			{
				if (value == null)
				{
					value = "";
				}
				private_sNomNaissance = value;
			}
		}


		[KbmField("SAL_LIEU_NAISSANCE", FieldType.Char, 30)]
		private string private_sLieuNaissance;
		public string sLieuNaissance
		{
			get
			{
				if (!string.IsNullOrEmpty(private_sLieuNaissance))
				{
					return private_sLieuNaissance;
				}
				return "";
			}
			set
			{
				if (value == null)
				{
					value = "";
				}
				private_sLieuNaissance = value;
			}
		}


		[KbmField("SAL_PAYS_NAISSANCE", FieldType.Char, 2)]
		private string private_sPaysNaissance;
		public string sPaysNaissance
		{
			get
			{
				if (!string.IsNullOrEmpty(private_sPaysNaissance))
				{
					return private_sPaysNaissance;
				}
				return "";
			}
			set
			{
				if (value == null)
				{
					value = "";
				}
				private_sPaysNaissance = value;
			}
		}


		/// <summary>
		/// Despite the d prefix this is text, 8 characters wide, matching the AAAAMMJJ format that
		/// DateNaissance uses to convert it. An empty value means no date.
		/// </summary>
		[KbmField("SAL_DATE_NAISSANCE", FieldType.Char, 8)]
		private string private_dDateNaissance;
		public string dDateNaissance
		{
			get
			{
				if (!string.IsNullOrEmpty(private_dDateNaissance))
				{
					return private_dDateNaissance;
				}
				return "";
			}
			set
			{
				if (value == null)
				{
					value = "";
				}
				private_dDateNaissance = value;
			}
		}


		[KbmField("SAL_DEPART_NAISSANCE", FieldType.Char, 2)]
		private string private_sDepartNaissance;
		public string sDepartNaissance
		{
			get
			{
				if (!string.IsNullOrEmpty(private_sDepartNaissance))
				{
					return private_sDepartNaissance;
				}
				return "";
			}
			set
			{
				if (value == null)
				{
					value = "";
				}
				private_sDepartNaissance = value;
			}
		}


		[KbmField("SAL_PAYS_NATIO", FieldType.Char, 2)]
		private string private_sPaysNatio;
		public string sPaysNatio
		{
			get
			{
				if (!string.IsNullOrEmpty(private_sPaysNatio))
				{
					return private_sPaysNatio;
				}
				return "";
			}
			set
			{
				if (value == null)
				{
					value = "";
				}
				private_sPaysNatio = value;
			}
		}


		[KbmField("SAL_CODE_DISTRI_ETRANGER", FieldType.Char, 50)]
		private string private_sCodeDistriEtranger;
		public string sCodeDistriEtranger
		{
			get
			{
				if (!string.IsNullOrEmpty(private_sCodeDistriEtranger))
				{
					return private_sCodeDistriEtranger;
				}
				return "";
			}
			set
			{
				if (value == null)
				{
					value = "";
				}
				private_sCodeDistriEtranger = value;
			}
		}


		[KbmField("SAL_DOMI_FISCALE", FieldType.Char, 2)]
		private string private_sDomiFiscale;
		public string sDomiFiscale
		{
			get
			{
				if (!string.IsNullOrEmpty(private_sDomiFiscale))
				{
					return private_sDomiFiscale;
				}
				return "";
			}
			set
			{
				if (value == null)
				{
					value = "";
				}
				private_sDomiFiscale = value;
			}
		}


		[KbmField("SAL_PSEUDO_ARTISTE", FieldType.Char, 50)]
		private string private_sPseudoArtiste;
		public string sPseudoArtiste
		{
			get
			{
				if (!string.IsNullOrEmpty(private_sPseudoArtiste))
				{
					return private_sPseudoArtiste;
				}
				return "";
			}
			set
			{
				if (value == null)
				{
					value = "";
				}
				private_sPseudoArtiste = value;
			}
		}


		[KbmField("SAL_NUM_IMMAT_ARTISTE", FieldType.Char, 25)]
		private string private_sNumImmatArtiste;
		public string sNumImmatArtiste
		{
			get
			{
				if (!string.IsNullOrEmpty(private_sNumImmatArtiste))
				{
					return private_sNumImmatArtiste;
				}
				return "";
			}
			set
			{
				if (value == null)
				{
					value = "";
				}
				private_sNumImmatArtiste = value;
			}
		}


		[KbmField("SAL_NUM_LIB_VOIE", FieldType.Char, 50)]
		private string private_sNumLibVoie;
		public string sNumLibVoie
		{
			get
			{
				if (!string.IsNullOrEmpty(private_sNumLibVoie))
				{
					return private_sNumLibVoie;
				}
				return "";
			}
			set
			{
				if (value == null)
				{
					value = "";
				}
				private_sNumLibVoie = value;
			}
		}


		[KbmField("SAL_CPLT_ADRESSE", FieldType.Char, 50)]
		private string private_sCpltAdresse;
		public string sCpltAdresse
		{
			get
			{
				if (!string.IsNullOrEmpty(private_sCpltAdresse))
				{
					return private_sCpltAdresse;
				}
				return "";
			}
			set
			{
				if (value == null)
				{
					value = "";
				}
				private_sCpltAdresse = value;
			}
		}


		[KbmField("SAL_SERVICE_DISTRI", FieldType.Char, 50)]
		private string private_sServiceDistri;
		public string sServiceDistri
		{
			get
			{
				if (!string.IsNullOrEmpty(private_sServiceDistri))
				{
					return private_sServiceDistri;
				}
				return "";
			}
			set
			{
				if (value == null)
				{
					value = "";
				}
				private_sServiceDistri = value;
			}
		}


		[KbmField("SAL_CODE_POSTAL", FieldType.Char, 5)]
		private string private_sCodePostal;
		public string sCodePostal
		{
			get
			{
				if (!string.IsNullOrEmpty(private_sCodePostal))
				{
					return private_sCodePostal;
				}
				return "";
			}
			set
			{
				if (value == null)
				{
					value = "";
				}
				private_sCodePostal = value;
			}
		}


		[KbmField("SAL_VILLE", FieldType.Char, 50)]
		private string private_sVille;
		public string sVille
		{
			get
			{
				if (!string.IsNullOrEmpty(private_sVille))
				{
					return private_sVille;
				}
				return "";
			}
			set
			{
				if (value == null)
				{
					value = "";
				}
				private_sVille = value;
			}
		}


		[KbmField("SAL_PAYS", FieldType.Char, 2)]
		private string private_sPays;
		public string sPays
		{
			get
			{
				if (!string.IsNullOrEmpty(private_sPays))
				{
					return private_sPays;
				}
				return "";
			}
			set
			{
				if (value == null)
				{
					value = "";
				}
				private_sPays = value;
			}
		}


		[KbmField("SAL_STATUT_FISCAL_ETRANGER", FieldType.Char, 2)]
		private string private_sStatutFiscalEtranger;
		public string sStatutFiscalEtranger
		{
			get
			{
				if (!string.IsNullOrEmpty(private_sStatutFiscalEtranger))
				{
					return private_sStatutFiscalEtranger;
				}
				return "";
			}
			set
			{
				if (value == null)
				{
					value = "";
				}
				private_sStatutFiscalEtranger = value;
			}
		}


		[KbmField("SAL_CUMUL_EMPLOI_RETRAITE", FieldType.Char, 2)]
		private string private_sCumulEmploiRetraite;
		public string sCumulEmploiRetraite
		{
			get
			{
				if (!string.IsNullOrEmpty(private_sCumulEmploiRetraite))
				{
					return private_sCumulEmploiRetraite;
				}
				return "";
			}
			set
			{
				if (value == null)
				{
					value = "";
				}
				private_sCumulEmploiRetraite = value;
			}
		}


		[KbmField("SAL_SITU_FAM", FieldType.Char, 2)]
		private string private_sSituFam;
		public string sSituFam
		{
			get
			{
				if (!string.IsNullOrEmpty(private_sSituFam))
				{
					return private_sSituFam;
				}
				return "";
			}
			set
			{
				if (value == null)
				{
					value = "";
				}
				private_sSituFam = value;
			}
		}


		/// <summary>
		/// The only Blob column here; every other text column is fixed-width Char.
		/// </summary>
		[KbmField("SAL_MEMO_COMMENTAIRE", FieldType.Blob, 65536)]
		private string private_sCommentaire;
		public string sCommentaire
		{
			get
			{
				if (!string.IsNullOrEmpty(private_sCommentaire))
				{
					return private_sCommentaire;
				}
				return "";
			}
			set
			{
				if (value == null)
				{
					value = "";
				}
				private_sCommentaire = value;
			}
		}


		[KbmField("SAL_NUM_TITRE_SEJOUR", FieldType.Char, 10)]
		private string private_sNumTitreSejour;
		public string sNumTitreSejour
		{
			get
			{
				if (!string.IsNullOrEmpty(private_sNumTitreSejour))
				{
					return private_sNumTitreSejour;
				}
				return "";
			}
			set
			{
				if (value == null)
				{
					value = "";
				}
				private_sNumTitreSejour = value;
			}
		}


		[KbmField("SAL_TYPE_TITRE_SEJOUR", FieldType.Char, 2)]
		private string private_sTypeTitreSejour;
		public string sTypeTitreSejour
		{
			get
			{
				if (!string.IsNullOrEmpty(private_sTypeTitreSejour))
				{
					return private_sTypeTitreSejour;
				}
				return "";
			}
			set
			{
				if (value == null)
				{
					value = "";
				}
				private_sTypeTitreSejour = value;
			}
		}


		/// <summary>
		/// Stored as AAAAMMJJ text; DateValidTitreSejour converts it to and from DateTime?.
		/// </summary>
		[KbmField("SAL_DATE_VALID_TITRE_SEJOUR", FieldType.Char, 8)]
		private string private_dDateValidTitreSejour;
		public string dDateValidTitreSejour
		{
			get
			{
				if (!string.IsNullOrEmpty(private_dDateValidTitreSejour))
				{
					return private_dDateValidTitreSejour;
				}
				return "";
			}
			set
			{
				if (value == null)
				{
					value = "";
				}
				private_dDateValidTitreSejour = value;
			}
		}


		[KbmField("SAL_REGLEMENT", FieldType.Char, 2)]
		private string private_sReglement;
		public string sReglement
		{
			get
			{
				if (!string.IsNullOrEmpty(private_sReglement))
				{
					return private_sReglement;
				}
				return "";
			}
			set
			{
				if (value == null)
				{
					value = "";
				}
				private_sReglement = value;
			}
		}


		/// <summary>
		/// Int32 columns need no null handling; a new instance starts at 0.
		/// </summary>
		[KbmField("SAL_I_NB_AYANTS_DROIT", FieldType.Int32)]
		public int iNbAyantsDroit { get; set; }

		[KbmField("SAL_I_NB_ENFANTS", FieldType.Int32)]
		public int iNbEnfants { get; set; }

		/// <summary>
		/// Width 34 is the maximum length of an IBAN, and the BIC field below is sized to the
		/// 11-character form of that code.
		/// </summary>
		[KbmField("SAL_IBAN", FieldType.Char, 34)]
		private string private_sIban;
		public string sIban
		{
			get
			{
				if (!string.IsNullOrEmpty(private_sIban))
				{
					return private_sIban;
				}
				return "";
			}
			set
			{
				if (value == null)
				{
					value = "";
				}
				private_sIban = value;
			}
		}


		[KbmField("SAL_BIC", FieldType.Char, 11)]
		private string private_sBic;
		public string sBic
		{
			get
			{
				if (!string.IsNullOrEmpty(private_sBic))
				{
					return private_sBic;
				}
				return "";
			}
			set
			{
				if (value == null)
				{
					value = "";
				}
				private_sBic = value;
			}
		}


		[KbmField("SAL_STATUT_BOETH", FieldType.Char, 2)]
		private string private_sStatutBoeth;
		public string sStatutBoeth
		{
			get
			{
				if (!string.IsNullOrEmpty(private_sStatutBoeth))
				{
					return private_sStatutBoeth;
				}
				return "";
			}
			set
			{
				if (value == null)
				{
					value = "";
				}
				private_sStatutBoeth = value;
			}
		}


		/// <summary>
		/// AAAAMMJJ text read and written through DateFinBoeth.
		/// </summary>
		[KbmField("SAL_DATE_FIN_BOETH", FieldType.Char, 8)]
		private string private_dDateFinBoeth;
		public string dDateFinBoeth
		{
			get
			{
				if (!string.IsNullOrEmpty(private_dDateFinBoeth))
				{
					return private_dDateFinBoeth;
				}
				return "";
			}
			set
			{
				if (value == null)
				{
					value = "";
				}
				private_dDateFinBoeth = value;
			}
		}


		[KbmField("SAL_NOTE", FieldType.Char, 100)]
		private string private_sNote;
		public string sNote
		{
			get
			{
				if (!string.IsNullOrEmpty(private_sNote))
				{
					return private_sNote;
				}
				return "";
			}
			set
			{
				if (value == null)
				{
					value = "";
				}
				private_sNote = value;
			}
		}


		/// <summary>
		/// Leaves every backing field null and contrats null. The text getters still return "", so
		/// the object can be read before any value is set.
		/// </summary>
		public BRIDATOSalarie()
		{
		}

		/// <summary>
		/// Copies each mapped value from the record through the setters, so a null text in the
		/// source becomes "" here. bRappele and contrats are not part of the record and keep their
		/// defaults: false and null.
		/// </summary>
		public BRIDATOSalarie(BRIDATOEnrSalarie _BRIDATOEnrSalarie)
		{
			idId = _BRIDATOEnrSalarie.idId;
			sTitre = _BRIDATOEnrSalarie.sTitre;
			sMatricule = _BRIDATOEnrSalarie.sMatricule;
			sNomUsage = _BRIDATOEnrSalarie.sNomUsage;
			sPrenom = _BRIDATOEnrSalarie.sPrenom;
			sTel = _BRIDATOEnrSalarie.sTel;
			sEmail = _BRIDATOEnrSalarie.sEmail;
			sNir = _BRIDATOEnrSalarie.sNir;
			sNomNaissance = _BRIDATOEnrSalarie.sNomNaissance;
			sLieuNaissance = _BRIDATOEnrSalarie.sLieuNaissance;
			sPaysNaissance = _BRIDATOEnrSalarie.sPaysNaissance;
			dDateNaissance = _BRIDATOEnrSalarie.dDateNaissance;
			sDepartNaissance = _BRIDATOEnrSalarie.sDepartNaissance;
			sPaysNatio = _BRIDATOEnrSalarie.sPaysNatio;
			sCodeDistriEtranger = _BRIDATOEnrSalarie.sCodeDistriEtranger;
			sDomiFiscale = _BRIDATOEnrSalarie.sDomiFiscale;
			sPseudoArtiste = _BRIDATOEnrSalarie.sPseudoArtiste;
			sNumImmatArtiste = _BRIDATOEnrSalarie.sNumImmatArtiste;
			sNumLibVoie = _BRIDATOEnrSalarie.sNumLibVoie;
			sCpltAdresse = _BRIDATOEnrSalarie.sCpltAdresse;
			sServiceDistri = _BRIDATOEnrSalarie.sServiceDistri;
			sCodePostal = _BRIDATOEnrSalarie.sCodePostal;
			sVille = _BRIDATOEnrSalarie.sVille;
			sPays = _BRIDATOEnrSalarie.sPays;
			sStatutFiscalEtranger = _BRIDATOEnrSalarie.sStatutFiscalEtranger;
			sCumulEmploiRetraite = _BRIDATOEnrSalarie.sCumulEmploiRetraite;
			sSituFam = _BRIDATOEnrSalarie.sSituFam;
			sCommentaire = _BRIDATOEnrSalarie.sCommentaire;
			sNumTitreSejour = _BRIDATOEnrSalarie.sNumTitreSejour;
			sTypeTitreSejour = _BRIDATOEnrSalarie.sTypeTitreSejour;
			dDateValidTitreSejour = _BRIDATOEnrSalarie.dDateValidTitreSejour;
			sReglement = _BRIDATOEnrSalarie.sReglement;
			iNbAyantsDroit = _BRIDATOEnrSalarie.iNbAyantsDroit;
			iNbEnfants = _BRIDATOEnrSalarie.iNbEnfants;
			sIban = _BRIDATOEnrSalarie.sIban;
			sBic = _BRIDATOEnrSalarie.sBic;
			sStatutBoeth = _BRIDATOEnrSalarie.sStatutBoeth;
			dDateFinBoeth = _BRIDATOEnrSalarie.dDateFinBoeth;
			sNote = _BRIDATOEnrSalarie.sNote;
		}

		/// <summary>
		/// Reads through the getters, so the record receives "" rather than null for any unset
		/// text. With ref, the assignments reach the caller's variable even if the record type is a
		/// value type. idId, bRappele and contrats are not written, so the record keeps its own
		/// key.
		/// </summary>
		internal void CopierValeursVersEnr(ref BRIDATOEnrSalarie enr)
		{
			enr.sTitre = sTitre;
			enr.sMatricule = sMatricule;
			enr.sNomUsage = sNomUsage;
			enr.sPrenom = sPrenom;
			enr.sTel = sTel;
			enr.sEmail = sEmail;
			enr.sNir = sNir;
			enr.sNomNaissance = sNomNaissance;
			enr.sLieuNaissance = sLieuNaissance;
			enr.sPaysNaissance = sPaysNaissance;
			enr.dDateNaissance = dDateNaissance;
			enr.sDepartNaissance = sDepartNaissance;
			enr.sPaysNatio = sPaysNatio;
			enr.sCodeDistriEtranger = sCodeDistriEtranger;
			enr.sDomiFiscale = sDomiFiscale;
			enr.sPseudoArtiste = sPseudoArtiste;
			enr.sNumImmatArtiste = sNumImmatArtiste;
			enr.sNumLibVoie = sNumLibVoie;
			enr.sCpltAdresse = sCpltAdresse;
			enr.sServiceDistri = sServiceDistri;
			enr.sCodePostal = sCodePostal;
			enr.sVille = sVille;
			enr.sPays = sPays;
			enr.sStatutFiscalEtranger = sStatutFiscalEtranger;
			enr.sCumulEmploiRetraite = sCumulEmploiRetraite;
			enr.sSituFam = sSituFam;
			enr.sCommentaire = sCommentaire;
			enr.sNumTitreSejour = sNumTitreSejour;
			enr.sTypeTitreSejour = sTypeTitreSejour;
			enr.dDateValidTitreSejour = dDateValidTitreSejour;
			enr.sReglement = sReglement;
			enr.iNbAyantsDroit = iNbAyantsDroit;
			enr.iNbEnfants = iNbEnfants;
			enr.sIban = sIban;
			enr.sBic = sBic;
			enr.sStatutBoeth = sStatutBoeth;
			enr.dDateFinBoeth = dDateFinBoeth;
			enr.sNote = sNote;
		}

		/// <summary>
		/// Has no column attribute and is set by neither the copying constructor nor
		/// CopierValeursVersEnr, so its value exists only on this object.
		/// </summary>
		public bool bRappele { get; set; }

		/// <summary>
		/// Uses the usage name unless it is empty or whitespace, in which case it falls back to the
		/// birth name, then trims the result. Example: usage "A", birth " B " gives "A"; usage "
		/// ", birth " B " gives "B".
		/// </summary>
		public string NomAffichage
		{
			get
			{
				// IsNullOrWhiteSpace, not IsNullOrEmpty, so a usage name made only of spaces
				// counts as missing.
				string text = (string.IsNullOrWhiteSpace(sNomUsage) ? (sNomNaissance ?? "") : sNomUsage);
				return text.Trim();
			}
			set
			{
			}
		}

		/// <summary>
		/// Returns the trimmed birth name only when a usage name exists, and "" otherwise. This way
		/// the birth name is not repeated when NomAffichage already fell back to it. Example: usage
		/// "A", birth " B " gives "B"; usage "", birth "B" gives "".
		/// </summary>
		public string NomNaissance
		{
			get
			{
				return (string.IsNullOrWhiteSpace(sNomUsage) ? string.Empty : sNomNaissance).Trim();
			}
			set
			{
			}
		}

		/// <summary>
		/// An empty stored string maps to null. Any other value is parsed by BRIDATODate as
		/// AAAAMMJJ.
		/// </summary>
		public DateTime? DateNaissance
		{
			get
			{
				if (!string.IsNullOrEmpty(dDateNaissance))
				{
					return BRIDATODate.DateChaineVersDateTime(dDateNaissance, BRIDATODate.Format.AAAAMMJJ);
				}
				return null;
			}
			set
			{
				// null clears the stored text to "". A value is written as 8 characters in
				// AAAAMMJJ form, so reading it back yields the same calendar date.
				dDateNaissance = ((!value.HasValue) ? string.Empty : BRIDATODate.DateTimeVersDateChaine(value.Value, BRIDATODate.Format.AAAAMMJJ));
			}
		}

		/// <summary>
		/// Same string-to-date mapping as DateNaissance, applied to dDateFinBoeth.
		/// </summary>
		public DateTime? DateFinBoeth
		{
			get
			{
				if (!string.IsNullOrEmpty(dDateFinBoeth))
				{
					return BRIDATODate.DateChaineVersDateTime(dDateFinBoeth, BRIDATODate.Format.AAAAMMJJ);
				}
				return null;
			}
			set
			{
				dDateFinBoeth = ((!value.HasValue) ? string.Empty : BRIDATODate.DateTimeVersDateChaine(value.Value, BRIDATODate.Format.AAAAMMJJ));
			}
		}

		/// <summary>
		/// Same string-to-date mapping as DateNaissance, applied to dDateValidTitreSejour.
		/// </summary>
		public DateTime? DateValidTitreSejour
		{
			get
			{
				if (!string.IsNullOrEmpty(dDateValidTitreSejour))
				{
					return BRIDATODate.DateChaineVersDateTime(dDateValidTitreSejour, BRIDATODate.Format.AAAAMMJJ);
				}
				return null;
			}
			set
			{
				dDateValidTitreSejour = ((!value.HasValue) ? string.Empty : BRIDATODate.DateTimeVersDateChaine(value.Value, BRIDATODate.Format.AAAAMMJJ));
			}
		}

		/// <summary>
		/// Returns "FR" whenever the stored birth country is empty or whitespace; the fallback is
		/// not saved. Setting null stores "", so a later read gives "FR" again.
		/// </summary>
		public string PaysNaissance
		{
			get
			{
				// The fallback is applied on read only; sPaysNaissance and the record filled by
				// CopierValeursVersEnr still carry the empty value.
				return (string.IsNullOrWhiteSpace(sPaysNaissance) ? "FR" : sPaysNaissance);
			}
			set
			{
				sPaysNaissance = value;
			}
		}

		/// <summary>
		/// Same pattern as PaysNaissance: an empty or whitespace nationality reads as "01", and the
		/// stored field is left unchanged.
		/// </summary>
		public string PaysNatio
		{
			get
			{
				return (string.IsNullOrWhiteSpace(sPaysNatio) ? "01" : sPaysNatio);
			}
			set
			{
				sPaysNatio = value;
			}
		}

		/// <summary>
		/// Has no column attribute and is not copied to or from the record, so it is null until a
		/// caller assigns a list.
		/// </summary>
		public List<BRIDATOContrat> contrats { get; set; }
	}
}
