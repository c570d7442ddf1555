/*
 * Link states; Closed is the default, both before Connect runs and after Shut.
 */
namespace CsNetwork
{
	public enum NetworkStatus
	{
		Closed,
		Connecting,
		Connected,
	}
}
