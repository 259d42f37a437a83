/*
 * Holds one row of the HOR_ columns as an entity. Each member is tagged with a KbmField giving its
 * column name, its type and, for strings, a length. The constructor taking a BRIDATOEnrHoraire
 * fills every member from that record, and CopierValeursVersEnr writes the values back into a
 * record. String properties never hand out null: a null or empty backing field reads as "", and
 * assigning null stores "". Nothing here checks lengths or numeric ranges.
 */
using System;
using BRIDATO.PaieExpert.Gestion.Dossier;
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;

namespace BRIDATO.PaieExpert.Metier.Entites
{
    public sealed class BRIDATOHoraire
    {
        [KbmField("HOR_ID", FieldType.Int)]
        public int idId { get; set; }

        /// <summary>
        /// The attribute sits on the private backing field, not on sLibelle, so a null left there,
        /// as after the parameterless constructor, still reads back as "" through the property.
        /// </summary>
        [KbmField("HOR_LIBELLE", FieldType.String, 50)]
        private string private_sLibelle;
        public string sLibelle
        {
            get { return !String.IsNullOrEmpty(private_sLibelle) ? private_sLibelle : ""; }
            set { if (value == null) value = ""; private_sLibelle = value; }
        }

        [KbmField("HOR_MODALITE", FieldType.String, 2)]
        private string private_sModalite;
        public string sModalite
        {
            get { return !String.IsNullOrEmpty(private_sModalite) ? private_sModalite : ""; }
            set { if (value == null) value = ""; private_sModalite = value; }
        }

        [KbmField("HOR_UNITE_MESURE", FieldType.String, 2)]
        private string private_sUniteMesure;
        public string sUniteMesure
        {
            get { return !String.IsNullOrEmpty(private_sUniteMesure) ? private_sUniteMesure : ""; }
            set { if (value == null) value = ""; private_sUniteMesure = value; }
        }

        [KbmField("HOR_B_DEFAUT", FieldType.Boolean)]
        public bool bDefaut { get; set; }

        [KbmField("HOR_R_DUREE_RTT", FieldType.Double)]
        public double rDureeRtt { get; set; }

        [KbmField("HOR_R_COEFF", FieldType.Double)]
        public double rCoeff { get; set; }

        [KbmField("HOR_R_HEURES", FieldType.Double)]
        public double rHeures { get; set; }

        /// <summary>
        /// Nullable, unlike rHeures, so a missing entered value stays null through both copy
        /// directions instead of becoming 0.
        /// </summary>
        [KbmField("HOR_R_HEURES_NORM_SAISIES", FieldType.Double)]
        public double? rHeuresNormSaisies { get; set; }

        [KbmField("HOR_R_HEURES_SUP_SAISIES", FieldType.Double)]
        public double? rHeuresSupSaisies { get; set; }

        [KbmField("HOR_I_TYPE", FieldType.Int)]
        public int iType { get; set; }

        [KbmField("HOR_I_TYPE_SAISIE_HEURES_LIBRES", FieldType.Int)]
        public int iTypeSaisieHeuresLibres { get; set; }


        /// <summary>
        /// Leaves every string backing field null, numbers at 0 or null and bDefaut false; the
        /// string getters still return "".
        /// </summary>
        public BRIDATOHoraire() { }

        public BRIDATOHoraire(BRIDATOEnrHoraire _BRIDATOEnrHoraire)
        {
            idId = _BRIDATOEnrHoraire.idId;
            sLibelle = _BRIDATOEnrHoraire.sLibelle;
            sModalite = _BRIDATOEnrHoraire.sModalite;
            sUniteMesure = _BRIDATOEnrHoraire.sUniteMesure;
            bDefaut = _BRIDATOEnrHoraire.bDefaut;
            rDureeRtt = _BRIDATOEnrHoraire.rDureeRtt;
            rCoeff = _BRIDATOEnrHoraire.rCoeff;
            rHeures = _BRIDATOEnrHoraire.rHeures;
            rHeuresNormSaisies = _BRIDATOEnrHoraire.rHeuresNormSaisies;
            rHeuresSupSaisies = _BRIDATOEnrHoraire.rHeuresSupSaisies;
            iType = _BRIDATOEnrHoraire.iType;
            iTypeSaisieHeuresLibres = _BRIDATOEnrHoraire.iTypeSaisieHeuresLibres;
        }

        /// <summary>
        /// Copies every member except idId, so the target record keeps its own key. The ref
        /// parameter lets the assignments reach the caller's variable even if the record type is a
        /// value type. Strings pass through the getters, so null never reaches the record.
        /// </summary>
        internal void CopierValeursVersEnr(ref BRIDATOEnrHoraire enr)
        {
            enr.sLibelle = this.sLibelle;
            enr.sModalite = this.sModalite;
            enr.sUniteMesure = this.sUniteMesure;
            enr.bDefaut = this.bDefaut;
            enr.rDureeRtt = this.rDureeRtt;
            enr.rCoeff = this.rCoeff;
            enr.rHeures = this.rHeures;
            enr.rHeuresNormSaisies = this.rHeuresNormSaisies;
            enr.rHeuresSupSaisies = this.rHeuresSupSaisies;
            enr.iType = this.iType;
            enr.iTypeSaisieHeuresLibres = this.iTypeSaisieHeuresLibres;
        }

    }
}
