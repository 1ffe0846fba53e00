/*
 * Bundles a service description operation with its service info and documentation, and its base
 * class lets it be copied field by field.
 */
using System;
using System.Web.Services.Description;

namespace UDDI_Explorer
{
	[Serializable]
	public class OperationExtend:Copyable
	{
		
		public UDDIService MyServiceInfo;
		public System.Web.Services.Description.Operation MyOperation;
		public string Documentation;
		public OperationExtend():base()
		{
			MyOperation=new Operation();
			MyServiceInfo=new UDDIService();
		}
			
	}

	
}
