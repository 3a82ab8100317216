/*
 * Turns name=value arguments into a request, calls the AppProxy method named by the first argument
 * through reflection, and prints the reply, with tables printed row by row.
 */
#:project src/APPB06.csproj
#:property Nullable=disable
// Stands in for the remoting host.
using System.Data;
using Obdalin.Applib.APPB06;
using Obdalin.Framework;

ExchData req=new ExchData();
ExchTable t=new ExchTable("mespb06h");
foreach (string a in args[1..])
{
	// Splitting only at the first '=' lets a value itself contain '='.
	string[] p=a.Split('=',2);
	req[p[0]]=p[1];
	t.Columns.Add(p[0]);
}
t.Rows.Add(req.Values.ToArray());
req[t.TableName]=t;
ExchData rep=(ExchData)typeof(AppProxy).GetMethod(args[0]).Invoke(new AppProxy(),new object[] { req });
foreach (KeyValuePair<string,object> kv in rep)
{
	if (kv.Value is DataTable d)
	{
		Console.WriteLine(kv.Key+":");
		foreach (DataRow r in d.Rows)
			Console.WriteLine(string.Join(" ",r.ItemArray));
	}
	else
		Console.WriteLine(kv.Key+": "+kv.Value);
}
