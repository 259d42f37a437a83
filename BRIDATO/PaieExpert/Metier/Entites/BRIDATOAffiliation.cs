using System;
using System.Runtime.CompilerServices;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.Util;
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;


namespace BRIDATO.PaieExpert.Metier.Entites
{
    /// <summary>
    /// Conteneur de donnees d’affiliation à un organisme (renseigne sur les salariés adherent à des organismes comme médecine professionnelle...)
    /// <para>Attributs</para>
    /// <para><see cref="idId"/> <strong>Automatique</strong></para>
    /// <para><see cref="idCtt"/></para>
    /// <para><see cref="idAdh"/></para>
    /// <para>Copier les informations de <see cref="BRIDATOAffiliation" /> vers les informations de <see cref="BRIDATOEnrAffiliation" /></para>
    /// <para>Copier les informations de <see cref="BRIDATOEnrAffiliation" /> vers les informations de <see cref="BRIDATOAffiliation" /></para>
    /// </summary>
    public sealed class BRIDATOAffiliation
    {
        /// <summary>
        /// <see cref="BRIDATOEnrAffiliation.idId"/>
        /// <para>Type sql: int</para>
        /// </summary>  
        [KbmField("AFF_ID", FieldType.iInt, 0, 0)]
        public int idId { get; set; }

        /// <summary>
        /// <see cref="BRIDATOEnrAffiliation.idCtt"/>
        /// <para>Type sql: int</para>
        /// </summary>  
        [KbmField("CTT_ID", FieldType.iInt, 0, 0)]
        public int idCtt { get; set; }

        /// <summary>
        /// <see cref="BRIDATOEnrAffiliation.idAdh"/>
        /// <para>Type sql: int</para>
        /// </summary>  
        [KbmField("ADH_ID", FieldType.iInt, 0, 0)]
        public int idAdh { get; set; }

        /// <summary>
        /// BRIDATOAffiliation
        /// </summary>
        public BRIDATOAffiliation()
        {
        }

        /// <summary>
        /// Copier les informations de <see cref="BRIDATOEnrAffiliation" /> vers les informations de <see cref="BRIDATOAffiliation" />
        /// </summary>
        /// <param name="_BRIDATOEnrAffiliation"></param>
        public BRIDATOAffiliation(BRIDATOEnrAffiliation _BRIDATOEnrAffiliation)
        {
            // The constructor reads every field, idId included, so a record loaded from storage
            // keeps its identifier. A null argument throws before any field is set.
            this.idId = _BRIDATOEnrAffiliation.idId;
            this.idCtt = _BRIDATOEnrAffiliation.idCtt;
            this.idAdh = _BRIDATOEnrAffiliation.idAdh;
        }

        /// <summary>
        /// Copier les informations de <see cref="BRIDATOAffiliation" /> vers les informations de <see cref="BRIDATOEnrAffiliation" />
        /// </summary>
        /// <param name="enr"></param>
        internal void CopierValeursVersEnr(ref BRIDATOEnrAffiliation enr)
        {
            // idId is not copied here, so the target record keeps its own identifier. Only the two
            // links are overwritten, the stored record is never moved to another id, and the class
            // summary marks idId as automatic.
            enr.idCtt = this.idCtt;
            // Both links are plain ints with no check. A zero from a new default instance is
            // written as given.
            enr.idAdh = this.idAdh;
        }

    }
}
