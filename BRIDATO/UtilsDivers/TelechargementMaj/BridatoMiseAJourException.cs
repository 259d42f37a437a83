/*
 * Carries update failures, taking its message either from given text or from the MESSAGE of an
 * error reply.
 */
using System;

namespace Bridato.UtilsDivers.TelechargementMaj
{
    public class BridatoMiseAJourException : Exception
    {
        public BridatoMiseAJourException(string s)
            : base (s)
        {
        }

        public BridatoMiseAJourException()
            : this(string.Empty)
        {
        }

        /// <summary>
        /// A null reply or a missing AWUPDATE gives an empty message.
        /// </summary>
        public BridatoMiseAJourException(AwXml aw)
            : this(aw == null ? null : aw.Update)
        {
        }

        public BridatoMiseAJourException(AwXml.AwUpdate aw)
            : this(aw == null ? string.Empty : aw.Message)
        {
        }
    }
}
