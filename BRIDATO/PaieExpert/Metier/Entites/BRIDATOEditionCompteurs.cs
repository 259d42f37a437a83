/*
 * Converts one edition-counter record between this entity, whose KbmField attributes bind each
 * property to a column name and field type, and the BRIDATOEnrEdition_compteurs record. The copy
 * constructor and ExporterVersBRIDATOEnrEdition_compteurs copy the same seven properties in
 * opposite directions, so a round trip gives back equal values.
 */
namespace BRIDATO.PaieExpert.Metier.Entites
{
  using System;
  using System.Security.Cryptography;
  using System.Diagnostics.CodeAnalysis;
  using Bridato.UtilsDivers.Kbm.Auto;
  using Bridato.UtilsDivers.Kbm;

    public sealed class BRIDATOEditionCompteurs
    {
        [KbmField("EC_ID", FieldType.Entier32)]
        public Int32 idId { get; set; } 
        [KbmField("EC_I_TYPE_COMPTEUR", FieldType.Entier32)]
        public Int32 iTypeCompteur { get; set; } 
        /// <summary>
        /// The only nullable integer here; a null period passes through both conversions unchanged.
        /// </summary>
        [KbmField("EC_I_PERIODE_REFERENCE", FieldType.Entier32)]
        public Int32? iPeriodeReference { get; set; } 
        [KbmField("EC_I_COLONNE", FieldType.Entier32)]
        public Int32 iColonne { get; set; } 
        [KbmField("EC_I_VALEUR", FieldType.Entier32)]
        public Int32 iValeur { get; set; } 
        /// <summary>
        /// Kept as a string although the attribute declares FieldType.Date with length 8; no
        /// parsing or format check happens here, so any text set is stored and exported as is.
        /// </summary>
        [KbmField("EC_DATE_PERIODE", FieldType.Date, 8)]
        public string dDatePeriode { get; set; } 
        [KbmField("CTT_ID", FieldType.Entier32)]
        public Int32 idCtt { get; set; } 

        /// <summary>
        /// Leaves every integer at 0 and iPeriodeReference and dDatePeriode at null.
        /// </summary>
        public BRIDATOEditionCompteurs()
        {
        }

        /// <summary>
        /// Copies every field one to one; must stay in step with
        /// ExporterVersBRIDATOEnrEdition_compteurs so a record converted both ways is unchanged.
        /// </summary>
        public BRIDATOEditionCompteurs(BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrEdition_compteurs _BRIDATOEnrEdition_compteurs)
        {
            // Init :
            this.idId = _BRIDATOEnrEdition_compteurs.idId;
            this.iTypeCompteur = _BRIDATOEnrEdition_compteurs.iTypeCompteur;
            this.iPeriodeReference = _BRIDATOEnrEdition_compteurs.iPeriodeReference;
            this.iColonne = _BRIDATOEnrEdition_compteurs.iColonne;
            this.iValeur = _BRIDATOEnrEdition_compteurs.iValeur;
            this.dDatePeriode = _BRIDATOEnrEdition_compteurs.dDatePeriode;
            this.idCtt = _BRIDATOEnrEdition_compteurs.idCtt;
        }

        /// <summary>
        /// Builds a fresh record on each call, so changes to the returned record do not reach this
        /// entity.
        /// </summary>
        public BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrEdition_compteurs ExporterVersBRIDATOEnrEdition_compteurs()
        {
            BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrEdition_compteurs _BRIDATOEnrEdition_compteurs = new BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrEdition_compteurs();
            // Init :
            _BRIDATOEnrEdition_compteurs.idId = idId;
            _BRIDATOEnrEdition_compteurs.iTypeCompteur = iTypeCompteur;
            _BRIDATOEnrEdition_compteurs.iPeriodeReference = iPeriodeReference;
            _BRIDATOEnrEdition_compteurs.iColonne = iColonne;
            _BRIDATOEnrEdition_compteurs.iValeur = iValeur;
            _BRIDATOEnrEdition_compteurs.dDatePeriode = dDatePeriode;
            _BRIDATOEnrEdition_compteurs.idCtt = idCtt;
            return _BRIDATOEnrEdition_compteurs;
        }
    }
}
