/*
 * Loads the logger config from the core config store at startup, applies its autogenerate setting
 * to Log, and registers it with Log. When the config reports an external update, the service drops
 * the old instance and loads and registers a fresh one. Deinitialize unregisters the config and
 * turns category autogeneration back on.
 */
#pragma warning disable 649
using System;
using UnityEngine.Events;
using Valtanix.FilteredLogger.Config;
using Valtanix.Logging;
using UnityEngine;

namespace Valtanix.FilteredLoggerConfigurator
{
	[RequiredServices]
	[FormerlyKnownAs("FilteredLoggerConfigurator.LoggerConfigurator")]
	[FormerlyKnownAs("FilteredLoggerConfigurator.LoggerConfiguratorService")]
	public class LoggerConfiguratorService : AsyncCoreService, ILoggerConfiguratorService
	{
		LoggerOutputConfig config;

		public ILoggerOutputConfig LoggerOutputConfig
		{
			get { return config; }
		}
		
		protected override void Initialize( Action<bool> callback )
		{
			// In the editor nothing is loaded, so config stays null and Deinitialize skips the
			// removal step.
			if ( Application.isEditor )
			{
				callback?.Invoke( true );
				return;
			}

			config = Core.Config.GetDeserializedPropertyTree<LoggerOutputConfig>( FilteredLoggerConfigurator.LoggerOutputConfig.ConfigKey );

			config.UpdatedExternally += OnConfigUpdatedExternally;
			
			InitializeConfig();

			callback?.Invoke( true );
		}

		protected override void Deinitialize( Action callback )
		{
			if ( config != null )
			{
				config.UpdatedExternally -= OnConfigUpdatedExternally;
				Log.RemoveConfig( config );
			}
			
			Log.AutogenerateCategories = true;

			callback?.Invoke();
		}

		void OnConfigUpdatedExternally()
		{
			if ( config != null )
			{
				// Detaching from the old instance before replacing it means only the current
				// config can trigger another reload.
				config.UpdatedExternally -= OnConfigUpdatedExternally;
				Log.RemoveConfig( config );
			}

			config = Core.Config.GetDeserializedPropertyTree<LoggerOutputConfig>( FilteredLoggerConfigurator.LoggerOutputConfig.ConfigKey );
			config.UpdatedExternally += OnConfigUpdatedExternally;
			InitializeConfig();
		}

		void InitializeConfig()
		{
			// CurrentBuildFilterSettings picks the dev or release settings, so this follows the
			// running build type.
			Log.AutogenerateCategories = config.CurrentBuildFilterSettings.autogenerateCategories;
			Log.AddConfig( config );
		}
	}
}
