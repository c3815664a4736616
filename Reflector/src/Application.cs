/*
 * Starts a hosted application object and forwards GetService, Run and Dispose to it. Main first
 * demands unrestricted permission and shows an error box instead of starting when that fails. The
 * constructor uses this assembly's own Reflector.Application type when it is a different type from
 * this class. Otherwise it registers a resolve handler, then loads an assembly named by an
 * embedded, decrypted zip package, or by a fixed name when there is no such resource, and takes
 * its Reflector.Application type. The resolve handler answers requests for that name prefix with
 * whatever assembly the instance holds at that moment.
 */
using System;
using System.IO;
using System.Reflection;
using System.Security;
using System.Security.Permissions;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace Reflector
{
	public class Application : IServiceProvider, IDisposable
	{
		private Assembly assembly;
		/// <summary>
		/// The hosted instance; every public member delegates to it.
		/// </summary>
		private IServiceProvider service;

		public Application(IWindowManager windowManager)
		{
			this.assembly = this.GetType().Assembly;

			// When this assembly defines a hosted type of that name other than this loader, it is
			// used directly and no package is unpacked; the loader itself is never hosted.
			Type type = this.assembly.GetType("Reflector.Application");
			if ((type == null) || (type == typeof(Application)))
			{
				// Registered before any Assembly.Load below, so that a load request whose name
				// starts with the resources prefix is answered from this.assembly.
				AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(this.OnApplicationResolveAssembly);
				Stream stream = this.assembly.GetManifestResourceStream("Reflector.ApplicationResources.bin");
				if (stream != null)
				{
					// The whole resource is read in one call, and the cast limits it to
					// int.MaxValue bytes.
					int length = (int) stream.Length;
					byte[] bytes = new byte[length];
					stream.Read(bytes, 0, length);
					bytes = Crypt(bytes);
					ZipEntryEnumerator s = new ZipEntryEnumerator(new MemoryStream(bytes));
					// Only the first zip entry is used, and only its Name, which Assembly.Load
					// takes as an assembly name.
					ZipEntry theEntry = s.MoveNext() ? s.Current as ZipEntry : null;
					this.assembly = Assembly.Load(theEntry.Name);
					type = this.assembly.GetType("Reflector.Application", true);
					stream.Close();
				}
				else
				{
					this.assembly = Assembly.Load("Reflector.ApplicationResources");
					type = this.assembly.GetType("Reflector.Application", true);
				}
			}
			// The hosted type needs a constructor taking one window-manager argument and must
			// implement IServiceProvider, or the cast throws; Main passes null here.
			this.service = (IServiceProvider) Activator.CreateInstance(type, new object[] { windowManager });
		}

		public void Dispose()
		{
			IDisposable service = this.service as IDisposable;
			if (service != null)
			{
				service.Dispose();
			}
		}

		public object GetService(Type serviceType)
		{
			return this.service.GetService(serviceType);
		}

		public void Run()
		{
			if (this.service != null)
			{
				// Finds the hosted type's public method named Run by reflection and calls it with
				// no arguments; when no service was created, nothing runs.
				this.service.GetType().GetMethod("Run").Invoke(this.service, null);
			}
		}

		private Assembly OnApplicationResolveAssembly(object sender, ResolveEventArgs args)
		{
			if (args.Name.StartsWith("Reflector.ApplicationResources"))
			{
				return this.assembly;
			}
			return null;
		}

		/// <summary>
		/// Decrypts with TripleDES in ECB mode, keyed by the 16-byte MD5 hash of a fixed ASCII
		/// string; a null or empty buffer comes back unchanged.
		/// </summary>
		private static byte[] Crypt(byte[] buffer)
		{
			if ((buffer != null) && (buffer.Length > 0))
			{
				SymmetricAlgorithm algorithm = new TripleDESCryptoServiceProvider();
				algorithm.Key = new MD5CryptoServiceProvider().ComputeHash(Encoding.ASCII.GetBytes("Ýö tµ Rø³Ö³Ü Ìþ"));
				algorithm.Mode = CipherMode.ECB;
				buffer = algorithm.CreateDecryptor().TransformFinalBlock(buffer, 0, buffer.Length);
			}
			return buffer;
		}

		private static bool HasPermission()
		{
			try
			{
				// Demanding an unrestricted set throws SecurityException when the code lacks full
				// trust, which Main reports with the network-share message.
				new PermissionSet(PermissionState.Unrestricted).Demand();
			}
			catch (SecurityException)
			{
				return false;
			}
			return true;
		}

		[STAThread]
		private static void Main()
		{
			if (Application.HasPermission())
			{
				using (Application application = new Application(null))
				{
					application.Run();
				}
				return;
			}

			MessageBox.Show(
				"An error occurred while initializing Reflector.\r\n" +
				"The application was denied the required permissions to execute. This is most commonly a result of executing a program from a network file share.\r\n" +
				"You will need to physically copy the files to achieve full trust.",
				typeof(Application).Assembly.Location,
				MessageBoxButtons.OK,
				MessageBoxIcon.Error);
		}
	}
}
