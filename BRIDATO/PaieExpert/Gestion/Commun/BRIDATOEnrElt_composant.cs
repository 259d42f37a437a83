/*
 * Holds one row of the ELT_COMPOSANT table as a BRIDATOEnr record. Private fields carry
 * BRIDATOAttributRubriqueBdd attributes naming their columns, and public properties stand in front
 * of them. Each setter stores a value and calls AjouteHistoriqueModification with the field's name
 * only when the value differs from the stored one. String setters map null to an empty string and
 * cut the text to the attribute's last argument. The record is paired with
 * BRIDATOTableElt_composant, and ToString shows the EC_ID value.
 */
using System;
using BRIDATO.SQL;


namespace BRIDATO.PaieExpert.Gestion.Commun
{
	/// <summary>
	/// Enregistrement table ELT_COMPOSANT
	/// </summary>
	[BRIDATOAttributTableBdd("ELT_COMPOSANT", false, false)]
	public class BRIDATOEnrElt_composant : BRIDATOEnr
	{
		/// <summary>
		/// Constructeur
		/// </summary>
		public BRIDATOEnrElt_composant()
		{

		}

        /// <summary>
        /// Renvoi le type de la table
        /// </summary>
        /// <returns></returns>
        public override Type getTypeBRIDATOTable()
        {
            // Pairs this record with BRIDATOTableElt_composant. Reads and writes of ELT_COMPOSANT
            // rows go through that type.
            return typeof(BRIDATOTableElt_composant);
        }

        /// <summary>
        /// ToString sur l'enregistrement
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Shows EC_ID as decimal text. This is "0" until idId is assigned, because the int
            // field starts at zero.
            return private_idId.ToString();
        }


		#region Rubriques
		
        /// <summary>
        /// Rubrique Elt_composant.idId<br></br>
        /// Ligne incrémentée
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EC_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.String, true, false, 1, 0)]
		private int private_idId;

        /// <summary>
        /// Getter/Setter de idId.<br></br>
        /// Ligne incrémentée
        /// </summary>
        public int idId
        {
            get { return private_idId; }
            set
            {
                // Reassigning the current id does nothing. Otherwise the new id is stored first
                // and then reported under "private_idId".
                if (value != private_idId)
                {
                    private_idId = value;
                    AjouteHistoriqueModification("private_idId");
                }
            }
        }

        /// <summary>
        /// Rubrique Elt_composant.idElt
        /// </summary>
        [BRIDATOAttributRubriqueBdd("ELT_ID", false, "0", true, false, 1, 0)]
		private int private_idElt;

        /// <summary>
        /// Getter/Setter de idElt
        /// </summary>
        public int idElt
        {
            get { return private_idElt; }
            set
            {
                // idElt is a plain int, so an unset element reads as 0 rather than null.
                if (value != private_idElt)
                {
                    private_idElt = value;
                    AjouteHistoriqueModification("private_idElt");
                }
            }
        }

        /// <summary>
        /// Rubrique Elt_composant.idRef
        /// </summary>
        [BRIDATOAttributRubriqueBdd("REF_ID", false, "0", true, false, 1, 0)]
		private int private_idRef;

        /// <summary>
        /// Getter/Setter de idRef
        /// </summary>
        public int idRef
        {
            get { return private_idRef; }
            set
            {
                // Same as idElt: 0 until assigned, and any int value is accepted.
                if (value != private_idRef)
                {
                    private_idRef = value;
                    AjouteHistoriqueModification("private_idRef");
                }
            }
        }

        /// <summary>
        /// Rubrique Elt_composant.rValeusaisie
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EC_R_VALEUR_SAISIE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, true, 1, 0)]
		private double? private_rValeusaisie = null;

        /// <summary>
        /// Getter/Setter de rValeusaisie
        /// </summary>
        public double? rValeusaisie
        {
            get { return private_rValeusaisie; }
            set
            {
                // The comparison uses lifted nullable semantics. Null to null is no change; null
                // to 0.0 or 0.0 to null is a change and is reported. Because NaN never equals
                // itself, assigning NaN again always counts as a change.
                if (value != private_rValeusaisie)
                {
                    private_rValeusaisie = value;
                    AjouteHistoriqueModification("private_rValeusaisie");
                }
            }
        }

        /// <summary>
        /// Rubrique Elt_composant.iInclureExclure
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EC_I_INCLURE_EXCLURE", false, "1", true, false, 1, 0)]
		private int private_iInclureExclure;

        /// <summary>
        /// Getter/Setter de iInclureExclure
        /// </summary>
        public int iInclureExclure
        {
            get { return private_iInclureExclure; }
            set
            {
                // Any int is stored. The property does not limit the value to particular codes.
                if (value != private_iInclureExclure)
                {
                    private_iInclureExclure = value;
                    AjouteHistoriqueModification("private_iInclureExclure");
                }
            }
        }

        /// <summary>
        /// Rubrique Elt_composant.sGriCode
        /// </summary>
        [BRIDATOAttributRubriqueBdd("GRI_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.String, true, false, 1, 16)]
		private string private_sGriCode = "";

        /// <summary>
        /// Getter/Setter de sGriCode
        /// </summary>
        public string sGriCode
        {
            get { return private_sGriCode; }
            set
            {
                // Null is normalised to an empty string before the comparison, so sGriCode never
                // returns null.
                if (value == null)
                    value = "";
        
                if (value != private_sGriCode)
                {
                    // GRI_CODE is cut to 16 characters, as in its attribute. A 20-character code
                    // keeps its first 16.
                    if ((value != "") && (value.Length > 16))
                        value = value.Substring(0, 16);
                    
                    private_sGriCode = value;
                    AjouteHistoriqueModification("private_sGriCode");
                }
            }
        }

        /// <summary>
        /// Rubrique Elt_composant.sRefLibelle
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EC_REF_LIBELLE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.String, true, false, 10, 45)]
		private string private_sRefLibelle = "";

        /// <summary>
        /// Getter/Setter de sRefLibelle
        /// </summary>
        public string sRefLibelle
        {
            get { return private_sRefLibelle; }
            set
            {
                if (value == null)
                    value = "";
        
                if (value != private_sRefLibelle)
                {
                    // EC_REF_LIBELLE keeps at most 45 characters. The comparison still happens on
                    // the uncut text, before this step.
                    if ((value != "") && (value.Length > 45))
                        value = value.Substring(0, 45);
                    
                    private_sRefLibelle = value;
                    AjouteHistoriqueModification("private_sRefLibelle");
                }
            }
        }

        /// <summary>
        /// Rubrique Elt_composant.bRefPourcent
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EC_B_REF_POURCENT", false, "false", true, false, 25, 0)]
		private bool private_bRefPourcent = false;

        /// <summary>
        /// Getter/Setter de bRefPourcent
        /// </summary>
        public bool bRefPourcent
        {
            get { return private_bRefPourcent; }
            set
            {
                // The flag starts at false, and only a switch between true and false is stored and
                // reported.
                if (value != private_bRefPourcent)
                {
                    private_bRefPourcent = value;
                    AjouteHistoriqueModification("private_bRefPourcent");
                }
            }
        }

        /// <summary>
        /// Rubrique Elt_composant.sLienTheme
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EC_LIEN_THEME", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.String, true, false, 44, 10)]
		private string private_sLienTheme = "";

        /// <summary>
        /// Getter/Setter de sLienTheme
        /// </summary>
        public string sLienTheme
        {
            get { return private_sLienTheme; }
            set
            {
                if (value == null)
                    value = "";
        
                if (value != private_sLienTheme)
                {
                    // EC_LIEN_THEME keeps at most 10 characters, for example a 12-character value
                    // loses its last 2.
                    if ((value != "") && (value.Length > 10))
                        value = value.Substring(0, 10);
                    
                    private_sLienTheme = value;
                    AjouteHistoriqueModification("private_sLienTheme");
                }
            }
        }


        #endregion
    }
}
