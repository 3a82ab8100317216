/*
 * Binds the base table logic to table mespb06h, view vw_pb06h and key column pa_peno.
 */
using Obdalin.DBAccess;
using Obdalin.Framework;

namespace Obdalin.Applib.APPB06
{
	public class mespb06h : TableBase	
	{   
		public mespb06h(DbAccess odb) : base(odb)
		{
			TableName="mespb06h";
			TableView="vw_pb06h";
			TableKeys="pa_peno";
			TableHKey="pa_peno";
		}
	}
}
