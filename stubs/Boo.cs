// Stand-in for Boo.Lang.Runtime, which Menu.cs names in a using directive but never calls: the
// namespace only needs one type to exist.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
	}
}
