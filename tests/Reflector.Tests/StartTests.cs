/*
 * Starts the built executables under Mono as child processes with their output and error
 * redirected, and checks that ReflectorCmd hands back what Reflector produces: its exit code, an
 * error line and a "Command Line" header. A second case puts a shell script named Reflector.exe
 * next to a copy of ReflectorCmd to check that a large error stream written before the output does
 * not stall the relay.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Reflector.Tests
{
	public class StartTests
	{
		/// <summary>
		/// The folder of the assembly that defines Reflector.Application, where Reflector.exe and
		/// ReflectorCmd.exe are looked for.
		/// </summary>
		internal static readonly string BinFolder = Path.GetDirectoryName(typeof(Reflector.Application).Assembly.Location);

		[Fact]
		public void LoaderCreatedAsMainDoesHostsTheApplicationFromApplicationResources()
		{
			using (Reflector.Application application = new Reflector.Application(null))
			{
				Assert.NotNull(application.GetService(typeof(ICommandBarManager)));
			}
		}

		[Fact]
		public void ReflectorCmdRelaysReflectorsErrorAndExitCode()
		{
			Process reflector = Start("Reflector.exe", "");
			// The error stream is read to its end before waiting, so a full pipe cannot block the
			// child.
			string reflectorError = reflector.StandardError.ReadToEnd();
			reflector.WaitForExit();

			Process command = Start("ReflectorCmd.exe", "a b");
			string output = command.StandardOutput.ReadToEnd();
			string error = command.StandardError.ReadToEnd();
			command.WaitForExit();

			Assert.NotEqual(0, reflector.ExitCode);
			Assert.Equal(reflector.ExitCode, command.ExitCode);
			Assert.EndsWith("Command Line", output.Split('\n')[0].TrimEnd('\r'));
			// The first line of Reflector's error that starts with "System." must appear in
			// ReflectorCmd's error.
			Assert.Contains(Array.Find(reflectorError.Split('\n'), line => line.StartsWith("System.")), error);
		}

		[Fact]
		public void ReflectorCmdRelaysAToolThatFillsTheErrorPipeBeforeItsOutput()
		{
			string folder = ResourceExtractorTests.NewFolder();
			try
			{
				File.Copy(Path.Combine(BinFolder, "ReflectorCmd.exe"), Path.Combine(folder, "ReflectorCmd.exe"));
				string tool = Path.Combine(folder, "Reflector.exe");
				// The script writes 300000 'x' characters to standard error, then "done" to
				// standard output, and exits with 3.
				File.WriteAllText(tool, "#!/bin/sh\nhead -c 300000 /dev/zero | tr '\\0' x >&2\necho done\nexit 3\n");
				Process.Start("chmod", "+x \"" + tool + "\"").WaitForExit();

				Process command = Start(Path.Combine(folder, "ReflectorCmd.exe"), "");
				// Both streams are read at once, so neither pipe fills and blocks the child while
				// the other is being read.
				System.Threading.Tasks.Task<string> output = command.StandardOutput.ReadToEndAsync();
				System.Threading.Tasks.Task<string> error = command.StandardError.ReadToEndAsync();
				// Bounded at 30 seconds; a child still running is killed, so the test fails
				// instead of hanging.
				bool exited = command.WaitForExit(30000);
				if (!exited)
				{
					command.Kill();
				}

				Assert.True(exited);
				Assert.Equal(3, command.ExitCode);
				Assert.Contains("done", output.Result);
				Assert.Equal(300000, error.Result.Trim().Length);
			}
			finally
			{
				Directory.Delete(folder, true);
			}
		}

		/// <summary>
		/// Starts a program of bin/ (or one at a full path) under Mono with no display, so that Reflector.exe fails.
		/// </summary>
		private static Process Start(string program, string arguments)
		{
			// Path.Combine returns the second path unchanged when it is rooted, so a full path
			// also works. The quotes keep a path with spaces as one argument.
			ProcessStartInfo startInfo = new ProcessStartInfo("mono", "\"" + Path.Combine(BinFolder, program) + "\" " + arguments);
			startInfo.UseShellExecute = false;
			startInfo.RedirectStandardOutput = true;
			startInfo.RedirectStandardError = true;
			startInfo.EnvironmentVariables.Remove("DISPLAY");
			return Process.Start(startInfo);
		}
	}
}
