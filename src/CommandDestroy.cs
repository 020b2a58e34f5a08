/*
 * Debug command that deletes the current selection and ignores its parameter. It returns false
 * when nothing is selected.
 */
using UnityEngine;

namespace Planetbase
{
	/// <summary>
	/// Debug command to destroy selected object
	/// </summary>
	public class CommandDestroy : Command
	{
		public override string getName()
		{
			return "destroy";
		}

		public override string getHelp()
		{
			return "destroy";
		}

		public override bool run(string parameter)
		{
			if(Selection.getSelected() != null)
			{
				Selection.deleteSelected();
				return true;
			}
			return false;
		}
	}
}
