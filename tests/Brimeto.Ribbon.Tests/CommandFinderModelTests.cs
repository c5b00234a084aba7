/*
 * Checks the finder model's listing, text matching, change notices and posting by driving it
 * against a UIApplication that records what is posted. xUnit builds a new class instance for each
 * test, so every test starts with a freshly initialised model and an application with nothing
 * posted. The constructor fails the test if Initialise does not succeed. The Process helper passes
 * the model the same command data, so whatever it posts lands on the application field that the
 * asserts read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Brimeto.Ribbon.CommandFinder;
using Xunit;

namespace Brimeto.Ribbon.Tests
{
	/// <summary>
	/// The finder's jobs through the real model on the host's stand-in.
	/// </summary>
	public class CommandFinderModelTests
	{
		/// <summary>
		/// Kept as a field so that tests can read PostedCommand after Process. The application
		/// holds at most one pending command.
		/// </summary>
		private readonly UIApplication application = new UIApplication(new UIDocument(new Document()));
		private readonly ExternalCommandData commandData;
		private readonly CommandFinderModel model = new CommandFinderModel();

		public CommandFinderModelTests()
		{
			commandData = new ExternalCommandData { Application = application };
			string message = null;
			Assert.Equal(Result.Succeeded, model.Initialise(commandData, ref message, new ElementSet()));
		}

		private Result Process()
		{
			string message = null;
			return model.Process(commandData, ref message, new ElementSet());
		}

		[Fact]
		public void Initialise_lists_every_postable_command_sorted_by_name()
		{
			Assert.Equal(Enum.GetNames(typeof(PostableCommand)).OrderBy(x => x), model.Commands.Select(x => x.Name));
		}

		[Fact]
		public void Typed_text_picks_a_command_that_Process_posts()
		{
			model.UserInput = "roof";

			Assert.Equal(PostableCommand.RoofByFace, model.SelectedCommandItem.CommandEnum);
			Assert.Equal(Result.Succeeded, Process());
			Assert.Equal("RoofByFace", application.PostedCommand.Name);
		}

		[Theory]
		[InlineData("DOOR", "Door")] // case is ignored
		[InlineData("wall", "WallOpening")] // a prefix wins over ArchitecturalWall, which only contains it
		[InlineData("oof", "RoofByFace")] // a substring of three characters counts
		[InlineData("of", null)] // one of two does not
		[InlineData("  ", null)] // blank text clears the pick
		public void Typed_text_picks_by_the_matching_rules(string text, string expected)
		{
			// Picking Window first makes the null cases show that new text clears an earlier pick,
			// rather than merely finding none.
			model.UserInput = "window";
			model.UserInput = text;

			Assert.Equal(expected, model.SelectedCommandItem?.Name);
		}

		[Fact]
		public void Typed_text_raises_notices_for_both_selection_properties()
		{
			var notices = new List<string>();
			model.PropertyChanged += (sender, e) => notices.Add(e.PropertyName);

			model.UserInput = "door";

			Assert.Contains(nameof(CommandFinderModel.SelectedCommandItem), notices);
			Assert.Contains(nameof(CommandFinderModel.ChosenCommand), notices);
		}

		[Fact]
		public void Process_without_a_pick_posts_nothing()
		{
			// No UserInput was set, so there is no pick, and the test expects Succeeded with
			// nothing posted.
			Assert.Equal(Result.Succeeded, Process());
			Assert.Null(application.PostedCommand);
		}

		[Fact]
		public void Process_while_a_command_is_pending_keeps_the_first_and_fails()
		{
			model.UserInput = "door";
			// This posts Door, and nothing runs it, so Door stays pending. PostCommand throws
			// while a command is pending, and the test expects the second Process to report Failed
			// and leave Door in place.
			Process();
			model.UserInput = "window";

			Assert.Equal(Result.Failed, Process());
			Assert.Equal("Door", application.PostedCommand.Name);
		}
	}
}
