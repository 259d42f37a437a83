using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using BRIDATO.SQL;
using Bridato.UtilsDivers;
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;
namespace BRIDATO.PaieExpert.Gestion
{
	namespace Commun
	{
		internal class BRIDATOTableReference : BRIDATOTable<BRIDATOEnrReference>
		{
		
		const string REF_ID = "REF_ID";
		const string REF_LIBELLE = "REF_LIBELLE";
		const string REF_I_TYPE = "REF_I_TYPE";
		const string REF_EQUIVALENT_BUL = "REF_EQUIVALENT_BUL";
		const string REF_CHAMP = "REF_CHAMP";
		const string REF_I_NIVEAU = "REF_I_NIVEAU";
		const string REF_LISTE_DSN = "REF_LISTE_DSN";
		const string REF_DESCRIPTION = "REF_DESCRIPTION";
		const string REF_B_DANS_CONDITION = "REF_B_DANS_CONDITION";
		const string REF_B_DANS_BASE = "REF_B_DANS_BASE";
		const string REF_B_DANS_VALEUR = "REF_B_DANS_VALEUR";
		const string REF_B_DANS_MONTANT = "REF_B_DANS_MONTANT";
		const string REF_I_DONNEE_TYPE = "REF_I_DONNEE_TYPE";
		const string GRI_CODE = "GRI_CODE";
		const string REF_B_GENERIQUE = "REF_B_GENERIQUE";
		const string REF_LISTE = "REF_LISTE";
		const string FRE_CODE = "FRE_CODE";
		const string REF_B_DANS_CONDITION_USAGE = "REF_B_DANS_CONDITION_USAGE";
		const string REF_B_DANS_BASE_USAGE = "REF_B_DANS_BASE_USAGE";
		const string REF_B_DANS_VALEUR_USAGE = "REF_B_DANS_VALEUR_USAGE";
		const string REF_B_DANS_MONTANT_USAGE = "REF_B_DANS_MONTANT_USAGE";
		const string REF_B_PRORATA_CHANGEMENT = "REF_B_PRORATA_CHANGEMENT";
		const string REF_ID_LIEE = "REF_ID_LIEE";
		#region Gestion de la redirection IDS->Bdd pour le service de sauvegarde.
		private BRIDATOTableReference tableInterne = null; 
		#endregion

		#pragma warning disable 612, 618
		/// <summary>
		/// Sorting by idId on each get means two reads give the same order even when the underlying
		/// select does not order its rows.
		/// </summary>
		[Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
		public new BRIDATOEnrReference[] enregistrements
		{
			get { return base.enregistrements.OrderBy(enr => enr.idId).ToArray(); }
		}
		#pragma warning restore 612, 618



		#pragma warning disable 612, 618
		[Obsolete("Utiliser la méthode RecupererParFiltre")]
		public int SQLSelectEnregistrements(BRIDATOEnrReference[] enrsFiltre, string psOrderBy = "", string psLimit = "")
		{
			return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
		}
		#pragma warning restore 612, 618

		#pragma warning disable 612, 618
		[Obsolete("Utiliser la méthode RecupererTous")]
		public new void recupAll()
		{
			base.recupAll();
		}
		#pragma warning restore 612, 618

		 #region Fonctions "métiers" : RecupererTous, RecupererParCle ...
        public BRIDATOEnrReference[] RecupererTous()
        {
            base.recupAll();
            return enregistrements;
        }

        public BRIDATOEnrReference[] RecupererParFiltre(params BRIDATOEnrReference[] enrsFiltre)
        {
            return RecupererParFiltre(enrsFiltre, string.Empty);
        }

        /// <summary>
        /// An empty or null filter set is answered with an empty array and no database call. The
        /// "?? new BRIDATOEnrReference[0]" guard keeps callers from getting null.
        /// </summary>
        public BRIDATOEnrReference[] RecupererParFiltre(IEnumerable<BRIDATOEnrReference> enrsFiltre, string psOrderBy, string psLimit = "")
        {
			if (enrsFiltre == null || !enrsFiltre.Any())
		return new BRIDATOEnrReference[0];
            
	#pragma warning disable 612, 618
            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            return enregistrements ?? new BRIDATOEnrReference[0];
	#pragma warning restore 612, 618	
        }

        /// <summary>
        /// Passes the raw condition with no ORDER BY or LIMIT text. The rows stay loaded in this
        /// instance after the call.
        /// </summary>
        public BRIDATOEnrReference[] RecupererParCondition(string condition)
        {
		#pragma warning disable 612, 618
            base.SQLSelectEnregistrements(condition, "", "");
            return enregistrements;
		#pragma warning restore 612, 618
		}
		
        public BRIDATOEnrReference[] RecupererParListeCles(IEnumerable<Int32> cles)
        {
				if (cles == null || !cles.Any())
				return new BRIDATOEnrReference[0];
				
			// Joins the int keys with commas and drops the leading one: keys 12, 15 and 20 give
			// "(<table>.REF_ID IN (12,15,20))". Duplicate keys are kept as they are in the IN
			// list.
			string vals = "";
			foreach (var v in cles)
			{
				vals += "," + v.ToString();
			}
			return RecupererParCondition(
					"("+getNomTable()+"."+REF_ID+" IN (" + vals.Substring(1) + "))");
		}

        #endregion

		#pragma warning disable 612, 618

		/// <summary>
		/// Retourne la table utilisée pour la redirection IDS->Bdd pour le service de sauvegarde de la table.
		/// </summary>
		/// <returns>Une table identique sans redirection IDS->Bdd.</returns>
		private BRIDATOTableReference GetTableInterne()
		{
            // A cached instance whose connection differs from the current cnx is thrown away and
            // built again on the current connection.
            if (tableInterne == null || tableInterne.cnx != cnx)
            {
                tableInterne = new BRIDATOTableReference(cnx);
            }

            return tableInterne;
		}
		
            public override bool DeleteEnregistrement(BRIDATOEnrReference enregistrement)
            {
                if (enregistrement == null)
                    return true;

                return DeleteEnregistrements(new BRIDATOEnrReference[] { enregistrement });
            }

            /// <summary>
            /// The record is fetched through the internal table. A key with no row returns true,
            /// and an existing row follows the single-record delete path.
            /// </summary>
            public override bool DeleteEnregistrement(object clePrimaire)
            {
                var enregistrement = GetTableInterne().SelectUnEnregistrement(clePrimaire);
                if (enregistrement == null)
                    return true;

                return DeleteEnregistrement(enregistrement);
            }

            public override bool DeleteEnregistrements(BRIDATOEnrReference[] enrs)
            {
			
                // Empty input counts as a successful delete and never reaches the base class.
                if (enrs == null || !enrs.Any())
                    return true;


                return base.DeleteEnregistrements(enrs);
            }

            /// <summary>
            /// The select fills this instance's record set before the delete. When nothing matches,
            /// the method returns true without calling the base delete.
            /// </summary>
            public override bool DeleteEnregistrements(string condition)
            {
                var enrs = RecupererParCondition(condition);

                if (!enrs.Any())
                    return true;

                return DeleteEnregistrements(enrs);
            }
			
			
			
        /// <summary>
        /// Filters are combined with OR: a record matching any filter is counted. A null sequence
        /// leaves the condition empty.
        /// </summary>
        public int Compter(IEnumerable<BRIDATOEnrReference> enrsFiltre = null)
        {
            string condition = "";
            if (enrsFiltre != null)
            {
                foreach (var enr in enrsFiltre)
                {
				condition = outilSQL.ajouteCondition(condition, "(" + cnx.construitConditionFiltre(shema, enr) + ")", "OR");
                }
            }
            return SQLCompte(condition);
        }

        /// <summary>
        /// Takes the maximum of REF_ID from SQLMaximum as a decimal, truncates it toward zero and
        /// narrows it to int, so a maximum of 41 gives 41.
        /// </summary>
        public int MaxClePrimaire()
        {
			return (Int32)Math.Truncate((decimal)SQLMaximum(REF_ID));
        }
		#pragma warning restore 612, 618
		#region Constructeurs
		/// <summary>
		/// Single-argument calls such as the one in GetTableInterne resolve here rather than to the
		/// internal overload with its optional barchive.
		/// </summary>
		public BRIDATOTableReference(BRIDATOBddCnx bddcnx) : base(bddcnx) {}
		internal BRIDATOTableReference(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }
		#endregion

		protected override Type getTypeEnregistrement()
		{
			return typeof(BRIDATOEnrReference);
		}
	}
}
	}
