using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Brimeto.AuthAPI.View;

namespace Brimeto.Ribbon.CommandFinder
{
	/// <summary>
	/// The command that the host calls: lists the postable commands, lets the user pick one in the
	/// dialog and posts it once the dialog is confirmed.
	/// </summary>
	[Transaction(TransactionMode.Manual)]
	public class CommandFinderCommand : IExternalCommand
	{
		public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
		{
			var model = new CommandFinderModel();
			Result initialised = model.Initialise(commandData, ref message, elements);
			if (initialised != Result.Succeeded) return initialised;

			ICMLView<CommandFinderModel> view = new DialogBox();
			view.Model = model;
			view.DataContext = model;
			view.ShowDialog();

			return view.ContinueExecution ? model.Process(commandData, ref message, elements) : Result.Cancelled;
		}
	}
}
