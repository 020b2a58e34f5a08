/*
 * The place passed to character and resource creation: exterior or interior.
 */
namespace Planetbase
{
	public enum Location
	{
		Exterior,
		Interior
	}
}
