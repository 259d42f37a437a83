using System;
using System.Collections;
using System.IO;

namespace BRIDATO.SQL
{
	public abstract class BRIDATOTable<T> where T : BRIDATOEnr
	{
		protected BRIDATOTable(BRIDATOBddCnx cnx) : this(cnx, false) { }
		protected BRIDATOTable(BRIDATOBddCnx cnx, bool bArchive) { throw new NotImplementedException(); }
		public BRIDATOBddCnx cnx { get; }
		public BRIDATOAttributTableBdd shema { get; }
		public BRIDATOChaineSQL outilSQL { get; }
		public T[] enregistrements { get; protected set; }
		protected abstract Type getTypeEnregistrement();
		public string getNomTable() => throw new NotImplementedException();
		public int SQLSelectEnregistrements(T[] enrsFiltre, string psOrderBy = "", string psLimit = "") => throw new NotImplementedException();
		public int SQLSelectEnregistrements(string condition, string psOrderBy = "", string psLimit = "") => throw new NotImplementedException();
		public T SelectUnEnregistrement(object clePrimaire, bool? bForcerRelecture = null) => throw new NotImplementedException();
		public void recupAll() => throw new NotImplementedException();
		public bool premierEnregistrementExist() => throw new NotImplementedException();
		public int SQLCompte(string condition = "") => throw new NotImplementedException();
		public decimal SQLMaximum(string colonne, string condition = "") => throw new NotImplementedException();
		public virtual T SauvegardeEnregistrement(T enr) => throw new NotImplementedException();
		public virtual T[] SauvegardeEnregistrements(T[] enrs) => throw new NotImplementedException();
		public virtual bool DeleteEnregistrements(T[] enrs) => throw new NotImplementedException();
		public virtual bool DeleteEnregistrements(string condition) => throw new NotImplementedException();
		public virtual bool DeleteEnregistrement(T enr) => throw new NotImplementedException();
		public virtual bool DeleteEnregistrement(object clePrimaire) => throw new NotImplementedException();
		public bool UpdateEnregistrements(string colonne, string valeur, string condition) => throw new NotImplementedException();
		public IEnumerable getArrayTableLie(string nomRelation) => throw new NotImplementedException();
		public byte[] getBlob(int id, string colonne) => throw new NotImplementedException();
		public void setBlob(int id, string colonne, byte[] donnees) => throw new NotImplementedException();
		public void delBlob(int id, string colonne) => throw new NotImplementedException();
		public void setFilecrypziptoblob(int id, string colonne, FileInfo fichier) => throw new NotImplementedException();
		public bool getBlobToFileDecrypDezip(string id, string colonne, FileInfo fichier) => throw new NotImplementedException();
	}
}
