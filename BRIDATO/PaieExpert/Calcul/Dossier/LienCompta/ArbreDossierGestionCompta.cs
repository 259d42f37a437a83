using BRIDATO.PaieExpert.Gestion.Commun;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Dossiers;
using BRIDATO.PaieExpert.Metier.LienCompta.Donnees;
using BRIDATO.PaieExpert.Metier.LienCompta.Resultat;
using BRIDATO.PaieExpert.Metier.LienCompta.Traitements;
using BRIDATO.PaieExpert.Metier.Saisie;
using static BRIDATO.PaieExpert.Metier.LienCompta.Donnees.LigBulComptaExtension;

namespace BRIDATO.PaieExpert.Calcul.Dossier.LienCompta
{
}
