using System;

namespace BridatoDsn.Entites.Autres.Dsn
{
    /// <summary>
    /// How a DSN rubric of an entity property is obtained.
    /// </summary>
    [Flags]
    public enum RubriqueDsnOption
    {
        Aucune = 0,
        /// <summary>The value is computed by the engine's grouping formula of the rubric.</summary>
        BesoinCalcul = 1,
    }

    public static class RubriqueDsnOptionExtension
    {
        /// <summary>Whether the options hold the option.</summary>
        public static bool Contient(this RubriqueDsnOption options, RubriqueDsnOption option) => (options & option) == option;
    }

    /// <summary>
    /// DSN rubric (Sxx.Gxx.xx.xxx) an entity property declares.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class RubriqueDsnAttribute : Attribute
    {
        public RubriqueDsnAttribute(string rubrique, RubriqueDsnOption options = RubriqueDsnOption.Aucune)
        {
            this.Rubrique = rubrique;
            this.Options = options;
        }

        public string Rubrique { get; }
        public RubriqueDsnOption Options { get; }
    }

    /// <summary>
    /// Phases of the DSN controls and lists of the common database (DC_I_PHASE, LD_I_PHASE).
    /// </summary>
    public enum TypePhaseDsn
    {
        /// <summary>The DSN calculation, which computes the pay rubrics (phase 3).</summary>
        Remuneration = 3
    }
}
