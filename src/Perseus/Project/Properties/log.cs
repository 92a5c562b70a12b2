/*
 * Static logging shortcuts that resolve the shared logging service on every call and tag each
 * entry as coming from the application.
 */
using System;
using Maps.Common.Services.LoggingService;

namespace Rendario.Applications.Perseus.Project.Properties
{
	internal static class Log
	{
		/// <summary>
		/// Looked up anew on each access rather than cached, so the service registered at the time
		/// of the call is the one used.
		/// </summary>
		private static ILoggingService LoggingService
		{
			get
			{
				return Maps.Common.Services.MapsServices.GetService<ILoggingService>();
			}
		}

		public static void Info(string logMessage)
		{
			LoggingService.LogInfo(logMessage, Originator.Application);
		}

		public static void Warning(string logMessage)
		{
			// Warnings never carry an exception, so null is passed.
			LoggingService.LogWarning(logMessage, Originator.Application, null);
		}

		public static void Error(string logMessage, Exception exception = null)
		{
			LoggingService.LogError(logMessage, Originator.Application, exception);
		}
	}
}
