using System;
using System.Collections.ObjectModel;
using System.Linq;
using Autodesk.Revit.DB;
using NORRALINUtils;
using Autodesk.Revit.UI;
using Brimeto.Ribbon.Resources;
using Autodesk.Revit.Exceptions;

namespace Brimeto.Ribbon.CommandFinder
{
	/// <summary>
	/// Lists every postable command, picks the best match for typed text and posts the chosen
	/// command when processed.
	/// </summary>
	public class CommandFinderModel : NORRALINModel
	{
	
		private ObservableCollection<CommandModelItem> commands = new ObservableCollection<CommandModelItem>();
		public ObservableCollection<CommandModelItem> Commands
		{
			// The list is filled in place by Initialise, so a bound combo box keeps the same
			// collection instance.
			get =>commands;
			set
			{
				if (Equals(commands, value)) return;
				commands = value;

				NotifyPropertyChanged(nameof(Commands));
			}
		}

		private CommandModelItem selectedCommand;
		public CommandModelItem SelectedCommandItem
		{
			get
			{
				// This is a view onto ChosenCommand; selectedCommand is its only backing store.
				return ChosenCommand;
			}
			set
			{
				if (Equals(SelectedCommandItem, value)) return;
				ChosenCommand = value;

				NotifyPropertyChanged(nameof(SelectedCommandItem));
			}
		}

		private string userInput = null;
	 	public string UserInput
		{
			get { return userInput; }
			set
			{
				// because autocompletecombobox binds itself first on one-way mode to raise this successfully! this means it drops dowm the list first until it selects the one via binding, so the strings are compared here
				if (string.Equals(userInput, value, StringComparison.Ordinal)) return;
				userInput = value;

				NotifyPropertyChanged(nameof(UserInput));
							
				// perform checks
				CommandModelItem matchedItem  = ChosenCommand; // or null
				// Match order is exact name, then prefix, then substring, each ignoring case; the
				// first hit in the sorted list wins. Typing "wall" picks an exact "Wall" before
				// "WallOpening".
				if( !string.IsNullOrWhiteSpace( userInput)){
					//1. A match?
					matchedItem = Commands.FirstOrDefault(x =>  x.Name.Equals(UserInput, StringComparison.InvariantCultureIgnoreCase));
					//2. starts with
					if(matchedItem == null)
						matchedItem = Commands.FirstOrDefault(x=> x.Name.StartsWith(UserInput, StringComparison.InvariantCultureIgnoreCase));
					//3. contains
					if(matchedItem == null && userInput.Length>2)
						matchedItem = Commands.FirstOrDefault(x=> x.Name.ToLower().Contains( UserInput.ToLower()));
				}
				else
				{
					// Clearing or blanking the text clears the selection, so Process posts
					// nothing.
					matchedItem = null;
				}
				// Routing through SelectedCommandItem raises change notices for both selection
				// properties so the combo box follows the match.
				SelectedCommandItem = matchedItem;
			}
		}


		public CommandModelItem ChosenCommand
		{
			get => selectedCommand;
			set
			{
				if (Equals(selectedCommand, value)) return;
				selectedCommand = value;

				// SelectedCommandItem has no field of its own, so its change is raised here as
				// well.
				NotifyPropertyChanged(nameof(SelectedCommandItem));
				NotifyPropertyChanged(nameof(ChosenCommand));

			}
		}




		public CommandFinderModel()
		{

		}

		public override Result Initialise(ExternalCommandData commandData, ref string message, ElementSet elements)
		{

			try
			{

				// populate the revit commands 
				var revitCommands = Enum.GetValues(typeof(PostableCommand)).Cast<PostableCommand>();
				// casted to be linq enumerable

				revitCommands=revitCommands.OrderBy(x => x.ToString());
				foreach (var item in revitCommands)
				{
					Commands.Add(new CommandModelItem(item));
				}
				return Result.Succeeded;

			}
			catch (Autodesk.Revit.Exceptions.OperationCanceledException)
			{
				return Result.Cancelled;
			}
		}


		public override Result Process(ExternalCommandData commandData, ref string message, ElementSet elements)
		{
			var uiApp = commandData.Application;
			var doc = uiApp.ActiveUIDocument.Document;

			using (Transaction t = new Transaction(doc, LocalisedTexts.DuplicateSheetsTransactionName))
			{

				t.Start();
				RevitCommandId commandId = null;

				// With no selection the transaction is still started and committed empty and the
				// result is Succeeded.
				if (ChosenCommand != null && !string.IsNullOrWhiteSpace(ChosenCommand.Name))
				{
					//do the clever bits
					commandId = RevitCommandId.LookupPostableCommandId(ChosenCommand.CommandEnum);
					try
					{
						// if all goes well this is fine
						if (uiApp.CanPostCommand(commandId))
							uiApp.PostCommand(commandId);
					}
					catch (Autodesk.Revit.Exceptions.InvalidOperationException ex)
					{
						// This exact message is reported as a failure; any other invalid-operation
						// error rethrows and aborts the transaction.
						if (ex.Message == "Revit does not support more than one command are posted.")
						{
							// another command is already posted, so the chosen one is not
							message = ex.Message;
							return Result.Failed;
						}
						else
						{
							throw;
						}

					}
				}

				t.Commit();
			}
			return Result.Succeeded;
		}
	}
}
