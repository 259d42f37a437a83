/*
 * Serialises BRIDATOEnr records to CSV through a KBM memory table, encodes the text with that
 * table's encoding and places the bytes in a memory-mapped file under a newly created name. The
 * single-record and empty overloads wrap their input in a list and reuse the list overload; the
 * caller receives the name through out and must dispose the returned file.
 */
using BRIDATO.PaieExpert.Gestion.Commun;
using BRIDATO.SQL;
using Bridato.UtilsDivers;
using Bridato.UtilsDivers.Kbm;
using System.Collections.Generic;

namespace BRIDATO.PaieExpert.Metier.Traitements
{
    using D5.Kbm;
    using System.IO.MemoryMappedFiles;
    using System.Text;

    internal static class BridatoEnrMemoire
    {
        public static MemoryMappedFile BridatoEnrVersFichierMemoire<T>(IEnumerable<T> liste, out string nom) where T : BRIDATOEnr, new()
        {
            var kbmMem = new D5KbmMemTableBridatoEnr<T>();
            kbmMem.ChargerEnr(liste, OptionChargement.Clear);

            nom = GestionFichierMemoire.CreerNom();
            return GestionFichierMemoire.CreerFichier(nom, kbmMem.EncodingAUtiliser.GetBytes(kbmMem.EcrireStringCsv()));
        }

        public static MemoryMappedFile BridatoEnrVersFichierMemoire<T>(T enr, out string nom) where T : BRIDATOEnr, new()
        => BridatoEnrVersFichierMemoire(new List<T>(1) { enr }, out nom);

        public static MemoryMappedFile BridatoEnrVersFichierMemoire<T>(out string nom) where T : BRIDATOEnr, new()
        => BridatoEnrVersFichierMemoire(new List<T>(0), out nom);
    }
}
