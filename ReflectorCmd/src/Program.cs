/*
 * Launches an executable that sits in the same folder as this program's assembly, passing this
 * program's arguments through as one space-joined string. It copies the child's standard output to
 * this console and its standard error to this console's error stream, then ends with the child's
 * exit code.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;

namespace ReflectorCmd
{
	internal class Program
	{
		/// <summary>
		/// Joins with single spaces and adds no quotes, so the argument "a b" followed by "c"
		/// reaches the child as the three tokens a, b, c.
		/// </summary>
		static string ConcatenateArguments(IEnumerable<string> args) {
			StringBuilder builder = new StringBuilder();

			foreach (string arg in args) {
				if (builder.Length > 0) {
					builder.Append(' ');
				}

				builder.Append(arg);
			}

			return builder.ToString();
		}

		static void Main(string[] args) {
			Console.WriteLine(".NET Reflector Command Line");
			Console.WriteLine("Copyright © 1999 - 2012 Example Vendor Corp");
			Console.WriteLine("---------------------------------------------");
			Console.WriteLine();

			Process reflector = new Process();
			// Redirecting the standard streams requires shell execution to be off.
			reflector.StartInfo.UseShellExecute = false;
			reflector.StartInfo.RedirectStandardOutput = true;
			reflector.StartInfo.RedirectStandardError = true;
			reflector.StartInfo.RedirectStandardInput = true;
			reflector.StartInfo.CreateNoWindow = true;

			string programPath = Assembly.GetAssembly(typeof(Program)).Location;
			reflector.StartInfo.FileName = Path.Combine(Path.GetDirectoryName(programPath), "Reflector.exe");
			reflector.StartInfo.Arguments = ConcatenateArguments(args);

			reflector.Start();

			// Standard error is read alongside standard output, so a tool that fills the error pipe
			// before closing its output does not leave both processes waiting on each other.
			System.Threading.Tasks.Task<string> error = reflector.StandardError.ReadToEndAsync();
			Console.WriteLine(reflector.StandardOutput.ReadToEnd());
			Console.Error.WriteLine(error.Result);

			reflector.WaitForExit();
			// The exit code is only readable once the child has exited, so this must follow
			// WaitForExit.
			Environment.ExitCode = reflector.ExitCode;
		}
	}
}
