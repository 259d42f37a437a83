using BRIDATO.DiaClient.Gestion;
using BRIDATO.DiaClient.Gestion.Dossier.InfoPlus.Modele;
using System;
using System.Globalization;
using System.Linq;

namespace BRIDATO.DiaClient.Metier
{
    /// <summary>
    /// Client files (table ADRESSE), their banks (BANQUE_CLIENT) and the countries of their
    /// addresses.
    /// </summary>
    public class BRIDATOMetierDossier
    {
        private readonly BRIDATOBddDiaClientCnx cnxDia;

        public BRIDATOMetierDossier(BRIDATOBddDiaClientCnx cnxDia)
        {
            this.cnxDia = cnxDia;
        }

        /// <summary>
        /// The client file, with its firm when bAvecSociete; null when it does not exist.
        /// </summary>
        public BRIDATOEnrAdresse getDossier(long idAdr, bool bAvecSociete)
        {
            BRIDATOTableAdresse tableAdresse = new BRIDATOTableAdresse(this.cnxDia.getConnexionPaieCommun());
            BRIDATOEnrAdresse adresse = tableAdresse.SelectUnEnregistrement(idAdr);
            if (adresse != null && bAvecSociete && adresse.idSociete != 0)
                adresse.oSociete = tableAdresse.SelectUnEnregistrement(adresse.idSociete);
            return adresse;
        }

        /// <summary>
        /// The country of a three-letter code (ISO 3166), null when the code is unknown.
        /// </summary>
        public BRIDATOEnrPays getPays(string codePays)
        {
            if (string.IsNullOrWhiteSpace(codePays))
                return null;
            RegionInfo region = CultureInfo.GetCultures(CultureTypes.SpecificCultures)
                .Select(culture => new RegionInfo(culture.Name))
                .FirstOrDefault(r => string.Equals(r.ThreeLetterISORegionName, codePays.Trim(), StringComparison.OrdinalIgnoreCase));
            return region == null ? null : new BRIDATOEnrPays { sCode = region.ThreeLetterISORegionName, sCodea2 = region.TwoLetterISORegionName, sLibelle = region.DisplayName };
        }

        /// <summary>
        /// Values of the configurable fields (CHPPADR) of the client file.
        /// </summary>
        public BRIDATOValeurChampParametrable[] RecupererChampsParametrablesDossier(BRIDATOEnrAdresse adresse)
        {
            BRIDATOTableChppadr tableChamps = new BRIDATOTableChppadr(this.cnxDia.getConnexionPaieCommun());
            tableChamps.SQLSelectEnregistrements(new[] { new BRIDATOEnrChppadr { idAdr = adresse.idId } });
            return (tableChamps.enregistrements ?? new BRIDATOEnrChppadr[0]).Select(enr => new BRIDATOValeurChampParametrable
            {
                Champ = new BRIDATOChampParametrable { sRubrique = enr.sRubrique, sLibelle = enr.sLibelle },
                Valeur = enr.sValeur
            }).ToArray();
        }

        /// <summary>
        /// Bank accounts of the client file.
        /// </summary>
        public BRIDATOModeleBanqueClient[] getBanquesClient(long idAdr)
        {
            BRIDATOTableBanque_client tableBanque = new BRIDATOTableBanque_client(this.cnxDia.getConnexionPaieCommun());
            tableBanque.SQLSelectEnregistrements(new[] { new BRIDATOEnrBanque_client { idAdr = idAdr } });
            return (tableBanque.enregistrements ?? new BRIDATOEnrBanque_client[0]).Select(enr => new BRIDATOModeleBanqueClient
            {
                Rel_ID = enr.idId,
                Libelle = enr.sLibelle,
                IBAN = enr.sIban,
                BIC = enr.sBic,
                Domiciliation = enr.sDomiciliation,
                isDefaut = enr.bDefaut
            }).ToArray();
        }
    }
}
