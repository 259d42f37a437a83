using Bridato.UtilsDivers;
using Bridato.UtilsDivers.Kbm;
using BRIDATO.SQL;
using BridatoSqlExtension.Kbm;
using System;
using System.Collections.Generic;

namespace BRIDATO.PaieExpert.Calcul
{
    /// <summary>
    /// Turns database records into in-memory CSV files; the overloads below all route through the
    /// list version.
    /// </summary>
    internal static class BridatoEnrMemoire
    {
        /// <summary>
        /// Convertir une liste d'enregistrements en <see cref="BRIDATOFichierMemoire"/>
        /// </summary>
        /// <typeparam name="T">Type d'enregistrement</typeparam>
        /// <param name="liste">Liste d'enregistrements</param>
        /// <returns></returns>
        public static BRIDATOFichierMemoire BridatoEnrVersFichierMemoire<T>(IEnumerable<T> liste) where T : BRIDATOEnr, new()
        {
            // The memory table is built per call, so nothing is shared between conversions.
            var kmem = new KbmMemTableBridatoEnr<T>();
            kmem.ChargerEnr(liste);
            // The CSV text is encoded with the table's own encoding, so the bytes match what the
            // table expects when read back.
            return BRIDATOFichierMemoire.CreerNouveau(kmem.EncodingAUtiliser.GetBytes(kmem.EcrireStringCsv()));
        }

        /// <summary>
        /// Convertir un enregistrements en <see cref="BRIDATOFichierMemoire"/>
        /// </summary>
        /// <typeparam name="T">Type d'enregistrement</typeparam>
        /// <param name="enr"></param>
        /// <returns></returns>
        public static BRIDATOFichierMemoire BridatoEnrVersFichierMemoire<T>(T enr) where T : BRIDATOEnr, new() => BridatoEnrVersFichierMemoire(new List<T>(1) { enr });

        /// <summary>
        /// Créer un fichier mémoire avec les entêtes des colonnes du type renseigné en paramètre
        /// </summary>
        /// <typeparam name="T">Type ayant les parties visibles à affecter</typeparam>
        /// <returns></returns>
        public static BRIDATOFichierMemoire BridatoEnrVersFichierMemoire<T>() where T : BRIDATOEnr, new() => BridatoEnrVersFichierMemoire(new List<T>(0));
    }
}
