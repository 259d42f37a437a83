/*
 * An enumeration with two members, _AM and _PM, valued 1 and 2.
 */
namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    public enum BRIDATOEnumEvenementsDebutFin
    {
        _AM = 1,
        _PM = 2,
    }
}
