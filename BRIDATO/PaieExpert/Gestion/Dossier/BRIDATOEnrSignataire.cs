using System;
using BRIDATO.SQL;
using BRIDATO.Util;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    /// <summary>
    /// Signatory linked to an establishment through ETAB_ID.
    /// </summary>
    [BRIDATOAttributTableBdd("SIGNATAIRE", false, false)]
    public class BRIDATOEnrSignataire : BRIDATOEnr
    {
        /// <summary>
        /// Retourne le code du signataire habilité à signer les déclarations.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("SIGN_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUNE_VALEUR, true, false, 1, 0)]
        private int private_idId;

        /// <summary>
        /// Retourne l'Id de l'établissement
        /// </summary>
        [BRIDATOAttributRubriqueBdd("ETAB_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUNE_VALEUR, true, false, 1, 0)]
        private int private_idEtab;

        /// <summary>
        /// Retourne le nom et ou prénom du signataire - 80 .
        /// </summary>
        [BRIDATOAttributRubriqueBdd("SIGN_NOM_PRENOM", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUNE_VALEUR, true, false, 1, 80)]
        private string private_sNomPrenom = "";
        /// <summary>
        /// Retourne le titre/fonction du signataire (Ex. « Le Directeur »). 50.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("SIGN_QUALITE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUNE_VALEUR, true, false, 1, 50)]
        private string private_sQualite = "";
        /// <summary>
        /// Retourne le complément de fonction (Ex. « P/O » signifie par ordre). 50.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("SIGN_CPLT_QUALITE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUNE_VALEUR, true, false, 1, 50)]
        private string private_sCpltQualite = "";
        /// <summary>
        /// Retourne l'établissement géographique du signataire (Ex. « LE MANS »). 50.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("SIGN_AFFECTATION", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUNE_VALEUR, true, false, 1, 50)]
        private string private_sAffectation = "";

        /// <summary>
        /// Constructeur de l'enregistrement.
        /// </summary>
        public BRIDATOEnrSignataire() { }

        /// <summary>
        /// méthode héritée de BRIDATO.SQL.BRIDATOEnr.
        /// </summary>
        public override Type getTypeBRIDATOTable()
        {
            // Ties the record to its table class for the base mapping.
            return typeof(BRIDATOTableSignataire);
        }

        /// <summary>
        /// Retourne une chaîne de caractères propre à cet enregistrement.
        /// </summary>
        public override String ToString()
        {
            return private_idId.ToString();
        }

        /// <summary>
        /// Retourne la valeurde Id ou l'associe à <paramref name="value "/>.
        /// </summary>
        public int idId
        {
            get { return private_idId; }
            set
            {
                // History is recorded only on a change.
                if (value != private_idId)
                {
                    private_idId = value;
                    AjouteHistoriqueModification("private_idId");
                }
            }
        }

        /// <summary>
        /// Retourne la valeur de l'id de l'établissement ou l'associe à <paramref name="value "/>.
        /// </summary>
        public int idEtab
        {
            get { return private_idEtab; }
            set
            {
                // Same rule: assigning the current establishment id records nothing.
                if (value != private_idEtab)
                {
                    private_idEtab = value;
                    AjouteHistoriqueModification("private_idEtab");
                }
            }
        }

        /// <summary>
        /// Retourne le nom et ou prénom du signataire ou l'associe à <paramref name="value "/>.
        /// </summary>
        public string sNomPrenom
        {
            get { return private_sNomPrenom; }
            set
            {
                // null is stored as "", so the field is never null.
                if (string.IsNullOrEmpty(value)) value = "";
                if (value != private_sNomPrenom)
                {
                    // Cut to 80 characters, the declared column size.
                    if (!string.IsNullOrEmpty(value) && value.Length > 80) value = value.Substring(0, 80);
                    private_sNomPrenom = value;
                    AjouteHistoriqueModification("private_sNomPrenom");
                }
            }
        }
        /// <summary>
        /// Retourne le titre/fonction du signataire ou l'associe à <paramref name="value "/>.
        /// </summary>
        public string sQualite
        {
            get { return private_sQualite; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";
                if (value != private_sQualite)
                {
                    // Cut to 50 characters.
                    if (!string.IsNullOrEmpty(value) && value.Length > 50) value = value.Substring(0, 50);
                    private_sQualite = value;
                    AjouteHistoriqueModification("private_sQualite");
                }
            }
        }
        /// <summary>
        /// Retourne le complément de fonction ou l'associe à <paramref name="value "/>.
        /// </summary>
        public string sCpltQualite
        {
            get { return private_sCpltQualite; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";
                if (value != private_sCpltQualite)
                {
                    // Cut to 50 characters.
                    if (!string.IsNullOrEmpty(value) && value.Length > 50) value = value.Substring(0, 50);
                    private_sCpltQualite = value;
                    AjouteHistoriqueModification("private_sCpltQualite");
                }
            }
        }
        /// <summary>
        /// Retourne l'établissement géographique du signataire ou l'associe à <paramref name="value "/>.
        /// </summary>
        public string sAffectation
        {
            get { return private_sAffectation; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";
                if (value != private_sAffectation)
                {
                    // Cut to 50 characters.
                    if (!string.IsNullOrEmpty(value) && value.Length > 50) value = value.Substring(0, 50);
                    private_sAffectation = value;
                    AjouteHistoriqueModification("private_sAffectation");
                }
            }
        }
    }
}
