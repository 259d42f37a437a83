/*
 * Holds one JF_ row: a code, an active flag, a label and the ETAB_ID it belongs to, each tagged
 * with its KbmField column. A BRIDATOEnrJour_ferie converts to this entity through the constructor
 * and back through CopierValeursVersEnr, which skips the key. Strings are normalised so that null
 * is never returned.
 */
using System;
using BRIDATO.PaieExpert.Gestion.Dossier;
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;

namespace BRIDATO.PaieExpert.Metier.Entites
{
    public sealed class BRIDATOJourFerie
    {
        [KbmField("JF_ID"       , FieldType.Int          )]
        public int idId { get; set; }

        /// <summary>
        /// The declared length of 10 is not enforced by the setter; a longer code is stored whole.
        /// </summary>
        [KbmField("JF_CODE"     , FieldType.String, 10   )]
        private string private_sCode;
        public string sCode
        {
            get { return !String.IsNullOrEmpty(private_sCode) ? private_sCode : ""; }
            set { if (value == null) value = ""; private_sCode = value; }
        }

        [KbmField("JF_B_ACTIF"  , FieldType.Boolean      )]
        public bool bActif { get; set; }

        [KbmField("JF_LIBELLE"  , FieldType.String, 100  )]
        private string private_sLibelle;
        public string sLibelle
        {
            get { return !String.IsNullOrEmpty(private_sLibelle) ? private_sLibelle : ""; }
            set { if (value == null) value = ""; private_sLibelle = value; }
        }

        [KbmField("ETAB_ID"     , FieldType.Int          )]
        public int idEtab { get; set; }


        public BRIDATOJourFerie() { }

        public BRIDATOJourFerie(BRIDATOEnrJour_ferie _BRIDATOEnrJour_ferie)
        {
            idId     = _BRIDATOEnrJour_ferie.idId;
            sCode    = _BRIDATOEnrJour_ferie.sCode;
            bActif   = _BRIDATOEnrJour_ferie.bActif;
            sLibelle = _BRIDATOEnrJour_ferie.sLibelle;
            idEtab   = _BRIDATOEnrJour_ferie.idEtab;
        }

        /// <summary>
        /// The key is excluded. bActif and idEtab are copied as they are, so a false flag or an
        /// establishment id of 0 is written without any check.
        /// </summary>
        internal void CopierValeursVersEnr(ref BRIDATOEnrJour_ferie enr)
        {
            enr.sCode    = this.sCode;
            enr.bActif   = this.bActif;
            enr.sLibelle = this.sLibelle;
            enr.idEtab   = this.idEtab;
        }

    }
}
