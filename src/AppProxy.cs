/*
 * Exposes three remotable entry points, each building a fresh Apppb06 from the incoming ExchData
 * and returning that object's matching operation result.
 */
using System;
using System.Data;
using Obdalin.Framework;
using Obdalin.DBAccess;

namespace Obdalin.Applib.APPB06
{
	public class AppProxy : MarshalByRefObject 
	{		
		public ExchData GetData(ExchData exData)
		{
			Apppb06 pb06=new Apppb06(exData);
			return pb06.GetData();
		}
		public ExchData DeleteH(ExchData exData)
		{
			Apppb06 pb06=new Apppb06(exData);
			return pb06.DeleteH();
		}
		public ExchData SaveDataH(ExchData exData)
		{
			Apppb06 pb06=new Apppb06(exData);
			return pb06.SaveDataH();
		}
	}
}
