/*
 * Tests run against the real static Core, config and Log: Start loads a document that turns off
 * autogenerateCategories for dev builds, starts Core and returns the service's config, and Dispose
 * stops Core after each test so that the next one begins with no services.
 */
using System;
using System.Linq;
using UnityEngine;
using Valtanix.FilteredLogger;
using Valtanix.FilteredLogger.Config;
using Valtanix.FilteredLogger.Output;
using Valtanix.Logging;
using Valtanix.Utility;
using Xunit;

// Log, Core and the Unity stand-in are static
[assembly: CollectionBehavior( DisableTestParallelization = true )]

namespace Valtanix.FilteredLoggerConfigurator.Tests
{
	public class LoggerConfiguratorTests : IDisposable
	{
		/// <summary>
		/// Json.NET accepts the single quotes; only the dev-build section is set.
		/// </summary>
		const string Json = "{ 'logger': { 'devBuildFilterSettings': { 'autogenerateCategories': false } } }";

		static ILoggerOutputConfig Start( bool isEditor )
		{
			Application.isEditor = isEditor;
			Debug.isDebugBuild = true;
			Core.Config.Load( Json );

			bool? started = null;
			Core.Initialize( result => started = result );
			// Assert.True on a null bool? fails, so the start callback must have fired
			// synchronously.
			Assert.True( started );
			return Core.GetService<ILoggerConfiguratorService>().LoggerOutputConfig;
		}

		public void Dispose()
		{
			Core.Deinitialize( null );
		}

		[Fact]
		public void PlayerStartRegistersLoadedConfig()
		{
			ILoggerOutputConfig config = Start( false );

			Assert.Equal( new[] { config }, Log.Configs );
			Assert.False( Log.AutogenerateCategories );
		}

		[Fact]
		public void EditorStartRegistersNothing()
		{
			Assert.Null( Start( true ) );
			Assert.Empty( Log.Configs );
		}

		[Fact]
		public void ConfigUpdateRegistersReloadedConfig()
		{
			ILoggerOutputConfig first = Start( false );
			// An empty document: the test expects a new config to be registered in place of the
			// old one, with AutogenerateCategories back at its default of true.
			Core.Config.Load( "{}" );
			ILoggerOutputConfig reloaded = Core.GetService<ILoggerConfiguratorService>().LoggerOutputConfig;

			Assert.NotSame( first, reloaded );
			Assert.Equal( new[] { reloaded }, Log.Configs );
			Assert.True( Log.AutogenerateCategories );
		}

		[Fact]
		public void StopTakesConfigBackAndIgnoresLaterUpdates()
		{
			Start( false );
			// After this reload, the assertions below expect stopping to empty Log and to reset
			// AutogenerateCategories.
			Core.Config.Load( Json );
			bool stopped = false;
			Core.Deinitialize( () => stopped = true );

			Assert.True( stopped );
			Assert.True( Log.AutogenerateCategories );
			// CoreConfig still notifies every node it handed out, yet nothing may be registered
			// after stopping.
			Core.Config.Load( Json );
			Assert.Empty( Log.Configs );
		}

		[Fact]
		public void LoadedTreeIsValidatedJoinsAllCategoriesAndFollowsBuild()
		{
			Core.Config.Load( "{ 'logger': { 'releaseBuildFilterSettings': { 'outputType': 'FilteredLogger.Output.UnityOutput' }, 'devBuildFilterSettings': { 'typeFilter': 'Error' }, 'predefinedCategories': { 'categories': [ { 'name': 'A' } ] }, 'customCategories': [ { 'name': 'B' } ], 'groupedCategories': [ { 'categories': [ { 'name': 'C' } ] }, { 'categories': [ { 'name': 'D' } ] } ] } }" );
			LoggerOutputConfig config = Core.Config.GetDeserializedPropertyTree<LoggerOutputConfig>( LoggerOutputConfig.ConfigKey );

			// TypeFilter is read on each access, so flipping isDebugBuild switches sections: the
			// release section sets no typeFilter and gives All, the dev section gives Error.
			Debug.isDebugBuild = false;
			Assert.Equal( typeof( UnityOutput ), config.OutputProviderType );
			Assert.Equal( Severity.All, config.TypeFilter );
			Debug.isDebugBuild = true;
			Assert.Equal( Severity.Error, config.TypeFilter );
			// Categories join in order: predefined, then custom, then each group's, giving ABCD.
			Assert.Equal( "ABCD", string.Concat( config.Categories.Select( category => category.name ) ) );
		}

		[Fact]
		public void TypeNamesResolveThroughFormerNames()
		{
			// This name matches the full name of no type, so the test expects the lookup to fall
			// back to a FormerlyKnownAs mark on LoggerConfiguratorService.
			Assert.Equal( typeof( LoggerConfiguratorService ), "FilteredLoggerConfigurator.LoggerConfigurator".GetTypeIncludingFormerNames() );
			Assert.Null( "Valtanix.NoSuchType".GetTypeIncludingFormerNames() );
		}
	}
}
