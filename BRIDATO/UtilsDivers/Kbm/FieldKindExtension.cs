/*
 * Converts FieldKind values to their string codes and back. EnChaine maps each enum member to a
 * constant in Constantes. Parser compares the upper-cased input against upper-cased copies of the
 * same constants. Because both directions use the same constants, EnChaine followed by Parser
 * returns the original kind, and anything Parser cannot match becomes FieldKind.Inconnu.
 */
using System;
namespace Bridato.UtilsDivers.Kbm {
    public static class FieldKindExtension {

        /// <summary>
        /// Retourne le code des méthodes <c>public static FieldKind GetFieldKind(this TField f) </c> et <c>public static String EnChaine(this FieldKind f)</c>
        /// </summary>
        public static class Constantes {
            public const String Data = "Data";
            public const String Calculated = "Calculated";

            public const string LookUp = "LookUp";

            public const string InternalCalc = "InternalCalc";

            public const string Aggregate = "Agreggate";

            public const string Inconnu = "Inconnu";

            /// <summary>
            /// These upper-cased copies are computed once, when the type is initialised, and Parser
            /// compares against them. Inconnu has no copy because the else branch already covers
            /// it.
            /// </summary>
            internal static string UpData = Data.ToUpper();

            internal static string UpCalculated = Calculated.ToUpper();

            internal static string UpLookUp = LookUp.ToUpper();

            internal static string UpInternalCalc = InternalCalc.ToUpper();

            internal static string UpAggregate = Aggregate.ToUpper();

        }


        /// <summary>
        /// Throws for any value outside the six listed members, such as an integer cast to
        /// FieldKind that is not defined in the enum.
        /// </summary>
        public static String EnChaine(this FieldKind f) {
            switch (f) {
                case FieldKind.Data: return Constantes.Data;
                case FieldKind.Calculated: return Constantes.Calculated;
                case FieldKind.LookUp: return Constantes.LookUp;
                case FieldKind.InternalCalc: return Constantes.InternalCalc;
                case FieldKind.Aggregate: return Constantes.Aggregate;
                case FieldKind.Inconnu: return Constantes.Inconnu;
                default:
                    throw new Exception(string.Format("Le FieldKind {0} ne peut pas être converti en string", f));
            }
        }

        /// <summary>
        /// Passing null throws a NullReferenceException at the ToUpper call.
        /// </summary>
        public static FieldKind Parser(String f) {

            // Upper-casing both sides makes the match case-insensitive. For example, "lookup"
            // becomes "LOOKUP", matches UpLookUp and returns FieldKind.LookUp, while "Foo" falls
            // through to Inconnu.
            var ff = f.ToUpper();

            if (ff == Constantes.UpData)
                return FieldKind.Data;
            else if (ff == Constantes.UpCalculated)
                return FieldKind.Calculated;
            else if (ff == Constantes.UpLookUp)
                return FieldKind.LookUp;
            else if (ff == Constantes.UpInternalCalc)
                return FieldKind.InternalCalc;
            else if (ff == Constantes.UpAggregate)
                return FieldKind.Aggregate;
            else
                return FieldKind.Inconnu;
        }

    }
}
