using System;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
  /// <summary>
  /// Maps one AFFILIATION row; CTT_ID and ADH_ID carry "0" as their declared default.
  /// </summary>
  [BRIDATOAttributTableBdd("AFFILIATION", false, false)]
  public class BRIDATOEnrAffiliation : BRIDATOEnr
  {
    [BRIDATOAttributRubriqueBdd("AFF_ID", true, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 0)]
    private int private_idId;

    [BRIDATOAttributRubriqueBdd("CTT_ID", false, "0", true, false, 1, 0)]
    private int private_idCtt;

    [BRIDATOAttributRubriqueBdd("ADH_ID", false, "0", true, false, 1, 0)]
    private int private_idAdh;

	  public BRIDATOEnrAffiliation()
	  {
	  }

	  public override Type getTypeBRIDATOTable()
	  {
		  return typeof(BRIDATOTableAffiliation);
	  }

	  public override string ToString()
	  {
		  return private_idId.ToString();
	  }

	  public int idId
	  {
		  get { return private_idId; }
		  set
		  {
			  // A change is recorded only when the value differs, so setting the same value leaves
			  // the record unmodified.
			  if (value != private_idId)
			  {
				  private_idId = value;
				  AjouteHistoriqueModification("private_idId");
			  }
		  }
	  }

	  public int idCtt
	  {
		  get { return private_idCtt; }
		  set
		  {
			  if (value != private_idCtt)
			  {
				  private_idCtt = value;
				  AjouteHistoriqueModification("private_idCtt");
			  }
		  }
	  }

	  public int idAdh
	  {
		  get { return private_idAdh; }
		  set
		  {
			  if (value != private_idAdh)
			  {
				  private_idAdh = value;
				  AjouteHistoriqueModification("private_idAdh");
			  }
		  }
	  }

	  // Noms employés par le calcul de la DSN (partie 003). AFFILIATION ne tient que le contrat et l'adhésion :
	  // le salarié et l'établissement du contrat et l'organisme de l'adhésion sont posés par le calcul qui les lit.
	  public int idSal { get; set; }
	  public int idEtab { get; set; }
	  public int Org { get; set; }
	  /// <summary>L'affiliation n'a pas de dates propres, elle court autant que son adhésion (posées par le calcul, sans bornes sinon).</summary>
	  public DateTime? dDebut { get; set; } = DateTime.MinValue;
	  public DateTime? dFin { get; set; } = DateTime.MaxValue;
	  public int idDos => 0;
  }
}
