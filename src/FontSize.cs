/*
 * Each size's value is its pixel size, which is cast when label styles are built.
 */
namespace Planetbase
{
	public enum FontSize
	{
		Normal = 16
	}
}
