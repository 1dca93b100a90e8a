/*
 * Declares the contract for checking an XML link against an assembly's version.
 */
using System.Reflection;

namespace FenriRen.AutoUpdate
{
	public interface IUpdater
	{
		bool CheckUpdate(string xmlLink, Assembly assembly);
	}
}
