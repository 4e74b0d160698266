/*
 * Launches the NUnit console runner on this assembly and returns the runner's result as the
 * process exit code.
 */
using System;
using System.Collections.Generic;

namespace CSV_Handler.Tests
{
	// Runs NUnit from this exe, so that Application.StartupPath is this folder, where the data files are.
	static class TestMain
	{
		[STAThread]
		static int Main(string[] args)
		{
			List<string> a = new List<string> { typeof(TestMain).Assembly.Location, "-nologo", "-noshadow", "-domain=None", "-noresult" };
			// Command-line arguments are passed to the runner after the fixed switches.
			a.AddRange(args);
			return NUnit.ConsoleRunner.Runner.Main(a.ToArray());
		}
	}
}
