/*
 * Runs read, save and delete operations for the mespb06h table over the Odb connection. Each
 * method builds a mespb06h on Odb and reports exceptions through OnAppBaseError. Save and delete
 * run inside a transaction that is rolled back on failure. Each method closes Odb in finally and
 * returns Odb.SendParam.
 */
using System;
using System.Data;
using Obdalin.DBAccess;
using Obdalin.Framework;

namespace Obdalin.Applib.APPB06
{
	public class Apppb06 : AppBase	
	{
      
		public Apppb06(DbAccess odb) : base(odb) {}
		public Apppb06(ExchData exData) : base(exData) {}
    
		public ExchData SaveDataH()
		{
			try
			{								
				mespb06h pb06h=new mespb06h(Odb);	
				Odb.BeginTran();	
				ExchTable exTableH=pb06h.SaveData();
				// Puts the saved table into the reply under its own table name so the caller
				// receives it.
				Odb.SendParam[exTableH.TableName]=exTableH;
				Odb.Commit();		
			}
			catch (Exception e)
			{
				Odb.Rollback();			
				OnAppBaseError(e,"");				
			}
			finally
			{			
				Odb.Close();
			}

			// Returned even after an error, carrying whatever SendParam held then.
			return Odb.SendParam;	
		}


		public ExchData DeleteH()
		{
			try
			{								
				mespb06h pb06h=new mespb06h(Odb);	
				Odb.BeginTran();								
				pb06h.Delete();
				Odb.Commit();		
			}
			catch (Exception e)
			{
				Odb.Rollback();			
				OnAppBaseError(e,"");				
			}
			finally
			{			
				Odb.Close();
			}

			return Odb.SendParam;	
		}


		public ExchData GetData()
		{
			try
			{
				mespb06h pb06h=new mespb06h(Odb);	
				ExchTable exTableH=pb06h.GetData();						
				Odb.SendParam[exTableH.TableName]=exTableH;
			}
			catch (Exception e)
			{			
				OnAppBaseError(e,"");				
			}
			finally
			{			
				Odb.Close();
			}

			return Odb.SendParam;	
		}
	}
}
