/*
 * Maps one row of the TAUX_ORGANISME table onto a BRIDATOEnr record. Each column is a private
 * field tagged with BRIDATOAttributRubriqueBdd and exposed through a property whose setter changes
 * the field only when the value differs, then passes the field's name to
 * AjouteHistoriqueModification. String setters turn null into "" and trim labels to the declared
 * length. The start date is stored as an 8-character string and also shown as a DateTime? through
 * BRIDATODate, with both views sharing one backing field. getTypeBRIDATOTable ties the record to
 * BRIDATOTableTaux_organisme.
 */
using System;

using BRIDATO.Util;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
    //Enregistrement
    [BRIDATOAttributTableBdd("TAUX_ORGANISME", false, false)]//Les enregistrements ne sont pas archivés et ne sont pas supprimables sans attendre l'archivage
    public class BRIDATOEnrTaux_organisme: BRIDATOEnr
    {
        //Constructeur
        public BRIDATOEnrTaux_organisme()
        {
            
        }
        
        /// <summary>
        /// This links the record type to its table class, BRIDATOTableTaux_organisme.
        /// </summary>
        public override Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableTaux_organisme);
        }
        
        public override string ToString()
        {
            // Shows only the TO_ID key, so a record with idId 42 prints as "42" whatever its other
            // columns hold.
            return idId.ToString();
        }


        //Colonnes et propriétés

        [BRIDATOAttributRubriqueBdd("TO_ID", isCle: true, nullable: BRIDATOAttributRubriqueBdd.ACDSQLConst.NONAUTORISE)]
        private int private_idId;
        public int idId
        {
            get { return private_idId; }
            set
            {
                // Assigning the current value does nothing, so AjouteHistoriqueModification is
                // called only on a real change; the same guard appears in every setter below.
                if (value != private_idId)
                {
                    private_idId = value;
                    // Passes the private field's name, which is the member carrying the column
                    // attribute, not the public property name.
                    AjouteHistoriqueModification(nameof(private_idId));
                }
            }
        }

        [BRIDATOAttributRubriqueBdd("TTO_ID", nullable: BRIDATOAttributRubriqueBdd.ACDSQLConst.NONAUTORISE)]
        private int private_idTto;
        public int idTto
        {
            get { return private_idTto; }
            set
            {
                if (value != private_idTto)
                {
                    private_idTto = value;
                    AjouteHistoriqueModification(nameof(private_idTto));
                }
            }
        }

        [BRIDATOAttributRubriqueBdd("REG_ID", nullable: BRIDATOAttributRubriqueBdd.ACDSQLConst.NONAUTORISE)]
        private int private_idReg;
        public int idReg
        {
            get { return private_idReg; }
            set
            {
                if (value != private_idReg)
                {
                    private_idReg = value;
                    AjouteHistoriqueModification(nameof(private_idReg));
                }
            }
        }

        [BRIDATOAttributRubriqueBdd("TO_DATE_DEB", longueur: 8, nullable: BRIDATOAttributRubriqueBdd.ACDSQLConst.NONAUTORISE)]
        private string private_dDateDeb = "";
        /// <summary>
        /// Typed view over dDateDeb; it keeps no state of its own.
        /// </summary>
        public DateTime? DateDeb
        {
            get
            {
                // An empty stored date reads as null rather than being parsed.
                if (!string.IsNullOrEmpty(dDateDeb))
                {
                    return BRIDATODate.DateChaineVersDateTime(dDateDeb);
                }
                else
                {
                    return null;
                }
            }
            // Goes through the dDateDeb setter, so a null DateTime becomes "" and a non-null one
            // is converted back to the string form and checked there.
            set { dDateDeb = value.HasValue ? BRIDATODate.DateTimeVersDateChaine(value.Value) : string.Empty; }
        }

        public string dDateDeb
        {
            get { return private_dDateDeb; }
            set
            {
                // Null and "" are treated alike, so the field never holds null and clearing an
                // already empty date counts as no change.
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_dDateDeb)
                {
                    // Only a non-empty, changed value is checked; an invalid one throws before the
                    // field is touched, so the earlier date stays in place.
                    if (!string.IsNullOrEmpty(value) && !BRIDATODate.DateValide(value))
                    {
                        throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");
                    }
                    private_dDateDeb = value;
                    AjouteHistoriqueModification(nameof(private_dDateDeb));
                }
            }
        }

        [BRIDATOAttributRubriqueBdd("TO_LIBELLE", longueur: 100, nullable: BRIDATOAttributRubriqueBdd.ACDSQLConst.NONAUTORISE)]
        private string private_sLibelle = "";
        public string sLibelle
        {
            get { return private_sLibelle; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                // The comparison uses the untruncated text, so a longer value whose first 100
                // characters match the stored text still goes through the assignment and the
                // AjouteHistoriqueModification call.
                if (value != private_sLibelle)
                {
                    // Cuts to the column's declared length of 100; a 120-character label keeps its
                    // first 100 characters.
                    if (!string.IsNullOrEmpty(value) && value.Length > 100)
                    {
                        value = value.Substring(0, 100);
                    }
                    private_sLibelle = value;
                    AjouteHistoriqueModification(nameof(private_sLibelle));
                }
            }
        }

        [BRIDATOAttributRubriqueBdd("TO_R_TAUX_GLOBAL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUTORISE, true, true, 34, 0)]
        private Double? private_rTauxGlobal;
        public Double? rTauxGlobal
        {
            get { return private_rTauxGlobal; }
            set
            {
                // Nullable comparison: null to null is no change, while null to 0.0 or 0.0 to null
                // counts as a change.
                if (value != private_rTauxGlobal)
                {
                    private_rTauxGlobal = value;
                    AjouteHistoriqueModification(nameof(private_rTauxGlobal));
                }
            }
        }

        [BRIDATOAttributRubriqueBdd("TO_R_TAUX_PAT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUTORISE, true, true, 34, 0)]
        private Double? private_rTauxPat;
        public Double? rTauxPat
        {
            get { return private_rTauxPat; }
            set
            {
                // Same lifted comparison as rTauxGlobal, so clearing the rate to null is also
                // tracked.
                if (value != private_rTauxPat)
                {
                    private_rTauxPat = value;
                    AjouteHistoriqueModification(nameof(private_rTauxPat));
                }
            }
        }

        [BRIDATOAttributRubriqueBdd("TO_R_REPARTITION_PAT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUTORISE, true, true, 34, 0)]
        private Double? private_rRepartitionPat;
        public Double? rRepartitionPat
        {
            get { return private_rRepartitionPat; }
            set
            {
                // Same lifted comparison as rTauxGlobal, so clearing the rate to null is also
                // tracked.
                if (value != private_rRepartitionPat)
                {
                    private_rRepartitionPat = value;
                    AjouteHistoriqueModification(nameof(private_rRepartitionPat));
                }
            }
        }

        [BRIDATOAttributRubriqueBdd("TO_FAMILLE_ORG", longueur: 100, nullable: BRIDATOAttributRubriqueBdd.ACDSQLConst.NONAUTORISE)]
        private string private_sFamilleOrg = "";
        public string sFamilleOrg
        {
            get { return private_sFamilleOrg; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sFamilleOrg)
                {
                    // Same 100-character cut as sLibelle, matching the column length.
                    if (!string.IsNullOrEmpty(value) && value.Length > 100)
                    {
                        value = value.Substring(0, 100);
                    }
                    private_sFamilleOrg = value;
                    AjouteHistoriqueModification(nameof(private_sFamilleOrg));
                }
            }
        }

    }
}
