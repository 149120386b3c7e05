/*
 * Declares one method taking a string and arguments, returning an object.
 */
namespace RemoteLoader
{
	public interface IRemoteInterface
	{
		object Invoke(string lcMethod, object[] Parameters);
	}
}
