/*
 * The one font type that label style requests pass along.
 */
namespace Planetbase
{
	public enum FontType
	{
		Normal
	}
}
