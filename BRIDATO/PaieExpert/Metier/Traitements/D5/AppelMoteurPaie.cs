using Bridato.UtilsDivers.LiaisonD5;
using static Bridato.UtilsDivers.LiaisonD5.AppelDelphi;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace BRIDATO.PaieExpert.Metier.Traitements.D5
{
    /// <summary>
    /// Entry points of the native pay engine and the conversion of its last error into an
    /// exception.
    /// </summary>
    public static class AppelMoteurPaie
    {
        public const string BridatoMoteurPaie = "BridatoMoteurPaie.dll";

        [DllImport(BridatoMoteurPaie, EntryPoint = "LibererFichierMap",
            CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern uint LibererFichierMap(string cheminFichierMap);

        [DllImport(BridatoMoteurPaie, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern int RetournerMessageErreur(byte[] buff, int idx, int tailleBuff);
        /// <summary>
        /// Retourne le dernier message d'erreur de la plateforme PELICAN
        /// </summary>
        /// <returns>Message d'erreur de la plateforme</returns>
        private static string BridatoMoteurPaieRetournerMessageErreur()
        {
            int tailleBuff = 200;
            // Sized with GetMaxByteCount so that 200 characters fit whatever their encoded width.
            byte[] buff = new byte[EncodingD10.GetMaxByteCount(tailleBuff)];
            var listeBoctets = new System.Collections.Generic.List<byte>();
            int p;
            int idx = 0;
            // Pulls the message in chunks: each call copies up to tailleBuff characters from
            // offset idx and returns the byte count written; the loop ends when it returns 0 or
            // less. An empty message gives an empty string.
            while ((p = RetournerMessageErreur(buff, idx, tailleBuff)) > 0)
            {
                listeBoctets.AddRange(buff.Take(p));
                idx += p;
                // A fresh buffer for each chunk, so no bytes are left over from the previous call;
                // only the first p bytes are kept anyway.
                buff = new byte[EncodingD10.GetMaxByteCount(tailleBuff)];
            }
            // Decoded once at the end, so a multi-byte character split between two chunks is still
            // read whole.
            return EncodingD10.GetString(listeBoctets.ToArray());
        }

        /// <summary>
        /// Jette une exception de la plateforme PELICAN, explicitée par le message d'erreur de la plateforme
        /// </summary>
        /// <param name="appelant">Objet appelant la méthode de la plateforme</param>
        /// <param name="nomMethode">Nom de la méthode de la plateforme appelée</param>
        public static void ThrowErreurMoteurPaie(string appelant, string nomMethode)
        {
            // The message is read from the engine when the exception is built, so this must be
            // called right after the failing call, before any other engine call.
            throw new D5Exception(
                appelant,
                BridatoMoteurPaieRetournerMessageErreur(),
                BridatoMoteurPaie,
                nomMethode);
        }
    }
}
