using System;
using System.Runtime.CompilerServices;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.Util;
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;


namespace BRIDATO.PaieExpert.Metier.Entites
{
    /// <summary>
    /// Conteneur de donnees d’adhésion d’un établissement à un organisme
    /// <para>Attributs</para>
    /// <para><see cref="idId"/> <strong>Automatique</strong></para>
    /// <para><see cref="idAdh"/></para>
    /// <para><see cref="idEtab"/></para>
    /// <para>Copier les informations de <see cref="BRIDATOAdhesion_etab" /> vers les informations de <see cref="BRIDATOEnrAdhesion_etab" /></para>
    /// <para>Copier les informations de <see cref="BRIDATOEnrAdhesion_etab" /> vers les informations de <see cref="BRIDATOAdhesion_etab" /></para>
    /// </summary>
    public sealed class BRIDATOAdhesion_etab
    {
        /// <summary>
        /// <see cref="BRIDATOEnrAdhesion_etab.idId"/>
        /// <para>Type sql: int</para>
        /// </summary>  
        [KbmField("AE_ID", FieldType.iInt, 0, 0)]
        public int idId { get; set; }

        /// <summary>
        /// <see cref="BRIDATOEnrAdhesion_etab.idAdh"/>
        /// <para>Type sql: int</para>
        /// </summary>  
        [KbmField("ADH_ID", FieldType.iInt, 0, 0)]
        public int idAdh { get; set; }

        /// <summary>
        /// <see cref="BRIDATOEnrAdhesion_etab.idEtab"/>
        /// <para>Type sql: int</para>
        /// </summary>  
        [KbmField("ETAB_ID", FieldType.iInt, 0, 0)]
        public int idEtab { get; set; }

        /// <summary>
        /// BRIDATOAdhesion_etab
        /// </summary>
        public BRIDATOAdhesion_etab()
        {
        }

        /// <summary>
        /// Copier les informations de <see cref="BRIDATOEnrAdhesion_etab" /> vers les informations de <see cref="BRIDATOAdhesion_etab" />
        /// </summary>
        /// <param name="_BRIDATOEnrAdhesion_etab"></param>
        public BRIDATOAdhesion_etab(BRIDATOEnrAdhesion_etab _BRIDATOEnrAdhesion_etab)
        {
            // The identifier is copied along with both links when loading from the stored record.
            this.idId = _BRIDATOEnrAdhesion_etab.idId;
            this.idAdh = _BRIDATOEnrAdhesion_etab.idAdh;
            this.idEtab = _BRIDATOEnrAdhesion_etab.idEtab;
        }

        /// <summary>
        /// Copier les informations de <see cref="BRIDATOAdhesion_etab" /> vers les informations de <see cref="BRIDATOEnrAdhesion_etab" />
        /// </summary>
        /// <param name="enr"></param>
        internal void CopierValeursVersEnr(ref BRIDATOEnrAdhesion_etab enr)
        {
            // idId is not copied, so the target record keeps its own identifier. Only the
            // membership and establishment links are written, and zero is written as given.
            enr.idAdh = this.idAdh;
            enr.idEtab = this.idEtab;
        }

    }
}
