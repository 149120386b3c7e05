/*
 * Loads assemblies from file paths inside whichever domain hosts this MarshalByRefObject, creating
 * IRemoteInterface instances or inspecting files; inspection failures return null or false.
 */
using System;
using System.Reflection;

namespace RemoteLoader
{
	public class RemoteLoaderFactory : MarshalByRefObject
	{
		/// <summary>
		/// Public instance constructors only; Default adds no flags.
		/// </summary>
		const BindingFlags bfi =
			BindingFlags.Instance |
			BindingFlags.Public |
			BindingFlags.CreateInstance |
			BindingFlags.Default;

		public RemoteLoaderFactory()
		{
		}

		public IRemoteInterface Create(string assemblyFile, string typeName, object[] constructArgs)
		{
			// The cast throws if the created type doesn't implement IRemoteInterface.
			return (IRemoteInterface)
				Activator.CreateInstanceFrom(assemblyFile, typeName, false, bfi, null, constructArgs, null, null)
				.Unwrap();
		}

		public string GetAssemblyName(string assemblyFile)
		{
			try
			{
				return Assembly.LoadFile(assemblyFile).FullName;
			}
			catch { }
			return null;
		}

		public bool IsSubclassOfCodeDomProvider(string assemblyFile)
		{
			Type parent = typeof(System.CodeDom.Compiler.CodeDomProvider);
			try
			{
				// Any exception, such as a missing or invalid file, ends the search with false.
				foreach (Type type in Assembly.LoadFile(assemblyFile).GetExportedTypes())
					if (type.IsSubclassOf(parent))
						return true;
			}
			catch { }
			return false;
		}
	}
}
