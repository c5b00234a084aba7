using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Brimeto.Ribbon.CommandFinder;

namespace Brimeto.Ribbon.Example
{
	/// <summary>
	/// Plays the host's part on its stand-in: lists the commands, types each argument as the
	/// dialog's text box does, then processes the pick and shows what the host holds as posted.
	/// </summary>
	public static class Program
	{
		public static void Main(string[] args)
		{
			var application = new UIApplication(new UIDocument(new Document()));
			var commandData = new ExternalCommandData { Application = application };
			var elements = new ElementSet();
			string message = null;

			var model = new CommandFinderModel();
			model.Initialise(commandData, ref message, elements);
			Console.WriteLine($"{model.Commands.Count} commands listed");

			foreach (string text in args)
			{
				model.UserInput = text;
				Console.WriteLine($"typed \"{text}\": picks {model.SelectedCommandItem?.Name ?? "no command"}");
			}

			Result result = model.Process(commandData, ref message, elements);
			Console.WriteLine($"Process: {result}; posted: {application.PostedCommand?.Name ?? "no command"}");
		}
	}
}
