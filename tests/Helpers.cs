/*
 * Gives each test its own empty folder under the system temp path and makes it the current Config.
 * Test parallelism is off because that Config is shared across tests.
 */
using System;
using System.IO;
using Util;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	public static class Helpers
	{
		/// <summary>A new empty program folder, made the current Config.</summary>
		public static string NewAppFolder()
		{
			string dir = Path.Combine(Path.GetTempPath(), "ava-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			Config.CreateConfig(dir);
			return Config.GetConfig().ApplicationPath;
		}
	}
}
