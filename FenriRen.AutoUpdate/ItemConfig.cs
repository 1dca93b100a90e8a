/*
 * Declares an empty public class that has no members or behavior.
 */
namespace FenriRen.AutoUpdate
{
	public class ItemConfig
	{
	}
}
