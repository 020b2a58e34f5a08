/*
 * Lazily created singleton that owns the console commands and dispatches a typed line to them by
 * case-insensitive name. Only the first word after the name is passed on as the parameter. A
 * command that returns false lets the loop continue, and the line then ends with an
 * invalid-command message unless it is help.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Planetbase
{
	public class CommandRunner
	{
		private static CommandRunner mInstance;
		private List<Command> mCommands = new List<Command>();

		public CommandRunner()
		{
			mCommands.Add(new CommandSpawn());
			mCommands.Add(new CommandFind());
			mCommands.Add(new CommandDamage());
			mCommands.Add(new CommandTrigger());
			mCommands.Add(new CommandDecay());
			mCommands.Add(new CommandUnlock());
			mCommands.Add(new CommandCondition());
			mCommands.Add(new CommandDestroy());
			mCommands.Add(new CommandVisitorEvent());
			mCommands.Add(new CommandRandomizeHeds());
			mCommands.Add(new CommandKill());
			mCommands.Add(new CommandResetAchievements());
		}

		public static CommandRunner getInstance()
		{
			if(mInstance == null)
			{
				mInstance = new CommandRunner();
			}
			return mInstance;
		}

		public void run(string commandString, out string outputString)
		{
			// Splitting on single spaces turns repeated spaces into empty words; for example,
			// "spawn  ore" gives an empty parameter rather than "ore".
			string[] parsedCommands = commandString.Trim().Split(' ');
			int commandCount = mCommands.Count;
			for(int i = 0; i < commandCount; ++i)
			{
				if(mCommands[i].getName().ToLower() == parsedCommands[0].ToLower())
				{
					// Words after the second are ignored; a missing parameter becomes an empty
					// string.
					string parameter = parsedCommands.Length > 1 ? parsedCommands[1] : string.Empty;
					if(mCommands[i].run(parameter))
					{
						outputString = "Executed " + mCommands[i].getName() + " command";
						return;
					}
				}
			}

			// help is compared case-sensitively, unlike command names, and is only reached when no
			// command succeeded.
			if(parsedCommands[0] == "help")
			{
				outputString = "Commands:\n";
				for(int i = 0; i < commandCount; ++i)
				{
					outputString += mCommands[i].getHelp() + "\n";
				}
			}
			else
			{
				outputString = "Invalid commnand";
				Debug.Log("Invalid command");
			}
		}
	}
}
