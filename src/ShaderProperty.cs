namespace Planetbase
{
	/// <summary>
	/// Names of the shader properties that property blocks set.
	/// </summary>
	public static class ShaderProperty
	{
		public const string MainColor = "_Color";
	}
}
