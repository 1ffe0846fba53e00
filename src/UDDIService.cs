using System;
namespace UDDI_Explorer
{
	/// <summary>
	/// The service an operation belongs to.
	/// </summary>
	[Serializable]
	public class UDDIService:Copyable
	{
		public UDDIService():base(){}
	}
}
