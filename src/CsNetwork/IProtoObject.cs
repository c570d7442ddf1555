/*
 * A message that sizes, writes and reads itself at a byte offset.
 */
namespace CsNetwork
{
	public interface IProtoObject
	{
		int Size();
		int Marshal(byte[] b, int n);
		int Unmarshal(byte[] b, int n);
	}
}
