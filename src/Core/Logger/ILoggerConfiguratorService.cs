/*
 * Looked up through Core.GetService; the tests expect its config to be null in the editor.
 */
using Valtanix.FilteredLogger.Config;

namespace Valtanix.FilteredLoggerConfigurator
{
	public interface ILoggerConfiguratorService
	{
		ILoggerOutputConfig LoggerOutputConfig { get; }
	}
}
