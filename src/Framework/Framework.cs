/*
 * Defines the request and reply types and base classes that share one DbAccess. TableBase reads,
 * deletes and upserts one table's rows. It takes the header key value from RecvParam under
 * TableHKey and the rows to save from RecvParam under TableName. Its name fields are pasted into
 * the SQL text, so they must be set first.
 */
using System.Data;
using Obdalin.DBAccess;

namespace Obdalin.Framework
{
	public class ExchData : Dictionary<string,object> {}

	public class ExchTable : DataTable
	{
		public ExchTable(string name) : base(name) {}
	}

	public class AppBase
	{
		public DbAccess Odb;
		public AppBase(DbAccess odb)
		{
			Odb=odb;
		}
		public AppBase(ExchData exData) : this(new DbAccess(exData)) {}
		public void OnAppBaseError(Exception e,string msg)
		{
			Odb.SendParam["Error"]=msg+e.Message;
		}
	}

	public class TableBase
	{
		protected DbAccess Odb;
		public string TableName,TableView,TableKeys,TableHKey;
		public TableBase(DbAccess odb)
		{
			Odb=odb;
		}
		public ExchTable GetData()
		{
			return Rows(Odb.RecvParam[TableHKey]);
		}
		ExchTable Rows(object hKey)
		{
			return Odb.Query(TableName,"select * from "+TableView+" where "+TableHKey+"=$1",hKey);
		}
		public void Delete()
		{
			Odb.Query(TableName,"delete from "+TableName+" where "+TableHKey+"=$1",Odb.RecvParam[TableHKey]);
		}
		public ExchTable SaveData()
		{
			DataTable t=(DataTable)Odb.RecvParam[TableName];
			string[] c=t.Columns.Cast<DataColumn>().Select(x=>x.ColumnName).ToArray();
			// For columns a,b and keys a this gives: insert into T(a,b) values($1,$2) on conflict
			// (a) do update set a=excluded.a,b=excluded.b.
			string sql="insert into "+TableName+"("+string.Join(",",c)+") values("+string.Join(",",c.Select((x,i)=>"$"+(i+1)))
				+") on conflict ("+TableKeys+") do update set "+string.Join(",",c.Select(x=>x+"=excluded."+x));
			foreach (DataRow r in t.Rows)
				Odb.Query(TableName,sql,r.ItemArray);
			// Rereads through the view every row that shares the first saved row's header key.
			return Rows(t.Rows[0][TableHKey]);
		}
	}
}
