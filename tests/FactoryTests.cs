/*
 * Checks RemoteLoaderFactory through a proxy in a new "Plugins" domain: building and invoking
 * Greeter, reading assembly names, and detecting CodeDomProvider subclasses, using this test
 * assembly and a missing path.
 */
using System;
using RemoteLoader;
using Xunit;

public class FactoryTests
{
	static string file = typeof(Greeter).Assembly.Location;
	static Type type = typeof(RemoteLoaderFactory);
	/// <summary>
	/// xUnit creates a fresh instance for each test, so each test gets its own domain.
	/// </summary>
	RemoteLoaderFactory factory = (RemoteLoaderFactory)AppDomain.CreateDomain("Plugins")
		.CreateInstanceFromAndUnwrap(type.Assembly.Location, type.FullName);

	[Fact]
	public void Create()
	{
		Assert.Equal("b: a 1 in Plugins", factory.Create(file, "Greeter", new object[] { "a" }).Invoke("b", new object[] { 1 }));
		// Program does not implement IRemoteInterface, and Create is expected to reject it with
		// InvalidCastException.
		Assert.Throws<InvalidCastException>(() => factory.Create(file, "Program", null));
	}

	[Fact]
	public void GetAssemblyName()
	{
		Assert.Equal(typeof(Greeter).Assembly.FullName, factory.GetAssemblyName(file));
		// A path with no assembly yields null rather than an exception.
		Assert.Null(factory.GetAssemblyName("/none"));
	}

	[Fact]
	public void IsSubclassOfCodeDomProvider()
	{
		Assert.True(factory.IsSubclassOfCodeDomProvider(typeof(Microsoft.CSharp.CSharpCodeProvider).Assembly.Location));
		Assert.False(factory.IsSubclassOfCodeDomProvider(file));
		Assert.False(factory.IsSubclassOfCodeDomProvider("/none"));
	}
}
