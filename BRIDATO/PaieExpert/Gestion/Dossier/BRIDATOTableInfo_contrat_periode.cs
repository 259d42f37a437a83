using System;
using BRIDATO.SQL;
using BRIDATO.Util;
using BRIDATO.PaieExpert.Gestion.Dossier;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	/// <summary>
	/// Zone de saisie pour la recherche des enregistrements table info_contrat_periode
	/// et gestion de la collection des enregistrements ".
	/// </summary>
	internal class BRIDATOTableInfo_contrat_periode : BRIDATOTable<BRIDATOEnrInfo_contrat_periode>
	{
        #region constructeur
        /// <summary>
        /// Acces à la table "info_contrat_periode" de la base "Dossier".
        /// </summary>
        /// <param name="bddcnx">Connexion à la table</param>
        public BRIDATOTableInfo_contrat_periode(BRIDATOBddCnx bddcnx)
            : base(bddcnx, false)
		{ }
		/// <summary>
		/// Acces à la table "info_contrat_periode" de la base "Dossier".
		/// </summary>
		/// <param name="bddcnx">Connexion à la table</param>
		/// <param name="barchive">Indique s'il faut se connecter à la table Dossier en cours ou à la table archive</param>
		internal BRIDATOTableInfo_contrat_periode(BRIDATOBddCnx bddcnx, bool barchive=false) : base(bddcnx, barchive)
		{ }
        #endregion // constructeur

        #region getTypeEnregistrement
        // --------------------------------------------------------------------
		/// <summary>
		/// Indique le type de l'enregistrement de la classe
		/// </summary>
		/// <returns>le nom du type</returns>
		protected override Type getTypeEnregistrement()
		{
			// Links this table class to its record type; the base table uses it to build records.
			return typeof(BRIDATOEnrInfo_contrat_periode);
		} // getTypeEnregistrement
		#endregion // getTypeEnregistrement
		
	} //Class BRIDATOTableInfo_contrat_periode

}//Namespace BRIDATO.PaieExpert.Gestion.Dossier
