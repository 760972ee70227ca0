// The example host: does what the Unity player does for the logger configurator, as a release player.
#:project ../src/Core.csproj
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Valtanix;
using Valtanix.FilteredLogger.Config;
using Valtanix.FilteredLoggerConfigurator;
using Valtanix.Logging;

// Poses as a release player rather than the editor; the tests expect the service to give no config
// in the editor.
Application.isEditor = false;
Debug.isDebugBuild = false;
// The config is loaded before Initialize, and Load throws on text that isn't a JSON object.
Core.Config.Load( File.ReadAllText( args.Length > 0 ? args[ 0 ] : "example/logger.json" ) );

Core.Initialize( started => Console.WriteLine( "Core started: " + started ) );
// GetService returns null when no started service implements the interface, and this line would
// then throw.
ILoggerOutputConfig config = Core.GetService<ILoggerConfiguratorService>().LoggerOutputConfig;
PrintLog();
Console.WriteLine( $"Output {config.OutputProviderType}, type filter {config.TypeFilter}" );
Console.WriteLine( "Categories: " + string.Join( ", ", config.Categories.Select( category => category.name ) ) );

Core.Deinitialize( () => Console.WriteLine( "Core stopped" ) );
// The tests expect that no configs are still registered after stopping and that
// AutogenerateCategories is back to true.
PrintLog();

static void PrintLog()
{
	Console.WriteLine( $"Log: {Log.Configs.Count} config(s) registered, AutogenerateCategories {Log.AutogenerateCategories}" );
}
