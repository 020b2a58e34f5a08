/*
 * The stages a buildable moves through before it stands built.
 */
namespace Planetbase
{
	public enum BuildableState
	{
		AwaitingMaterials,
		AwaitingBuilder,
		Built
	}
}
