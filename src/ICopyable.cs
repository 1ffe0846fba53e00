/*
 * Declares a single method that takes the object to copy from.
 */
using System;
namespace UDDI_Explorer
{
	public interface ICopyable
	{
		void CopyFrom(Object ptrFrom);
	}
}
