/*
 * Holds one PostgreSQL connection, opened on construction from the OBDALIN_DB variable or a local
 * default, plus an optional transaction that queries run in once it is begun; RecvParam carries
 * the request and SendParam the reply.
 */
using Npgsql;
using Obdalin.Framework;

namespace Obdalin.DBAccess
{
	public class DbAccess
	{
		public ExchData RecvParam,SendParam=new ExchData();
		NpgsqlConnection conn;
		NpgsqlTransaction tran;
		public DbAccess(ExchData exData)
		{
			RecvParam=exData;
			conn=new NpgsqlConnection(Environment.GetEnvironmentVariable("OBDALIN_DB")??"Host=localhost;Username=postgres;Password=postgres");
			conn.Open();
		}
		public void BeginTran()
		{
			tran=conn.BeginTransaction();
		}
		public void Commit()
		{
			tran.Commit();
		}
		public void Rollback()
		{
			// Does nothing when BeginTran was never called.
			tran?.Rollback();
		}
		public void Close()
		{
			conn.Close();
		}
		// values are $1, $2...
		public ExchTable Query(string name,string sql,params object[] values)
		{
			// tran is null before BeginTran, so the command then runs without a transaction.
			NpgsqlCommand cmd=new NpgsqlCommand(sql,conn,tran);
			foreach (object v in values)
				cmd.Parameters.AddWithValue(v);
			ExchTable t=new ExchTable(name);
			using (NpgsqlDataReader r=cmd.ExecuteReader())
				t.Load(r);
			return t;
		}
	}
}
