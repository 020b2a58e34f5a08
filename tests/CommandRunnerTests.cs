using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Planetbase.Tests
{
	public class CommandRunnerTests
	{
		public static string run(string command)
		{
			string output;
			CommandRunner.getInstance().run(command, out output);
			return output;
		}

		[Fact]
		public void helpListsEveryCommandAndAnUnknownCommandIsRefused()
		{
			string help = run("help");
			Assert.StartsWith("Commands:\n", help);
			Assert.Equal(13, help.Trim().Split('\n').Length);
			Assert.Contains("\nspawn resourceName|specialization|merchant|colonist\n", help);
			Assert.Contains("\nresetachievements\n", help);
			Assert.Equal("Invalid commnand", run("fly away"));
		}
	}
}
