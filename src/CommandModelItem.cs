using Autodesk.Revit.UI;

namespace Brimeto.Ribbon.CommandFinder
{
	/// <summary>
	/// One postable command in the finder's list, shown and matched by its name.
	/// </summary>
	public class CommandModelItem
	{
		public CommandModelItem(PostableCommand commandEnum)
		{
			CommandEnum = commandEnum;
		}

		public PostableCommand CommandEnum { get; }

		/// <summary>
		/// The command's name as the enum spells it.
		/// </summary>
		public string Name => CommandEnum.ToString();
	}
}
