/*
 * Base for console commands; run reports whether its parameter was handled.
 */
namespace Planetbase
{
	public abstract class Command
	{
		public abstract string getName();
		public abstract string getHelp();
		public abstract bool run(string parameter);
	}
}
