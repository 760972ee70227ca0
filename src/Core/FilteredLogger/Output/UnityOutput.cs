/*
 * An output provider type with no members, which config outputType strings can name.
 */
namespace Valtanix.FilteredLogger.Output
{
	public class UnityOutput
	{
	}
}
