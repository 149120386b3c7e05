/*
 * Loads RemoteLoaderFactory into a new "Plugins" domain, reports on each file passed as an
 * argument, then has the factory build a Greeter and prints what Invoke returns.
 */
using System;
using RemoteLoader;

public class Greeter : MarshalByRefObject, IRemoteInterface
{
	string greeting;

	public Greeter(string greeting)
	{
		this.greeting = greeting;
	}

	public object Invoke(string lcMethod, object[] Parameters)
	{
		// Needs at least one parameter, and the domain name shows where the object runs, so Main
		// prints "Greet: Hello World in Plugins".
		return lcMethod + ": " + greeting + " " + Parameters[0] + " in " + AppDomain.CurrentDomain.FriendlyName;
	}
}

class Program
{
	static void Main(string[] args)
	{
		Type type = typeof(RemoteLoaderFactory);
		RemoteLoaderFactory factory = (RemoteLoaderFactory)AppDomain.CreateDomain("Plugins")
			.CreateInstanceFromAndUnwrap(type.Assembly.Location, type.FullName);
		foreach (string file in args)
			Console.WriteLine(factory.GetAssemblyName(file) + " " + factory.IsSubclassOfCodeDomProvider(file));
		Console.WriteLine(factory.Create(typeof(Greeter).Assembly.Location, "Greeter", new object[] { "Hello" })
			.Invoke("Greet", new object[] { "World" }));
	}
}
