// Stand-in for the host's API (Revit, a CAD host that cannot run here): only the members that the
// add-in, its example and its tests use, so that the add-in's own code runs outside the host.
using System;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB
{
	/// <summary>
	/// The open model.
	/// </summary>
	public class Document
	{
	}

	/// <summary>
	/// The elements that a command hands back to the host.
	/// </summary>
	public class ElementSet
	{
	}

	/// <summary>
	/// A named change to a document, opened by Start and closed by Commit.
	/// </summary>
	public class Transaction : IDisposable
	{
		public Transaction(Document document, string name)
		{
		}

		public void Start()
		{
		}

		public void Commit()
		{
		}

		public void Dispose()
		{
		}
	}
}

namespace Autodesk.Revit.UI
{
	public enum Result
	{
		Failed = -1,
		Succeeded = 0,
		Cancelled = 1
	}

	/// <summary>
	/// A few of the host's commands that an add-in may post.
	/// </summary>
	public enum PostableCommand
	{
		ArchitecturalWall,
		StructuralWall,
		WallOpening,
		Door,
		Window,
		ArchitecturalFloor,
		Ceiling,
		RoofByFace,
		Stair,
		Render
	}

	/// <summary>
	/// The id of a host command, found by its postable name.
	/// </summary>
	public class RevitCommandId
	{
		private RevitCommandId(string name)
		{
			Name = name;
		}

		public string Name { get; }

		public static RevitCommandId LookupPostableCommandId(PostableCommand postableCommand)
		{
			return new RevitCommandId(postableCommand.ToString());
		}
	}

	/// <summary>
	/// The running host: holds the one posted command until it runs, as the host does.
	/// </summary>
	public class UIApplication
	{
		public UIApplication(UIDocument activeUIDocument)
		{
			ActiveUIDocument = activeUIDocument;
		}

		public UIDocument ActiveUIDocument { get; }

		/// <summary>
		/// The command posted and not yet run, or null.
		/// </summary>
		public RevitCommandId PostedCommand { get; private set; }

		public bool CanPostCommand(RevitCommandId commandId)
		{
			return commandId != null;
		}

		public void PostCommand(RevitCommandId commandId)
		{
			if (PostedCommand != null)
				throw new Exceptions.InvalidOperationException("Revit does not support more than one command are posted.");
			PostedCommand = commandId;
		}
	}

	public class UIDocument
	{
		public UIDocument(Document document)
		{
			Document = document;
		}

		public Document Document { get; }
	}

	/// <summary>
	/// What the host hands to a command it calls.
	/// </summary>
	public class ExternalCommandData
	{
		public UIApplication Application { get; set; }
	}

	public interface IExternalCommand
	{
		Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements);
	}
}

namespace Autodesk.Revit.Exceptions
{
	public class OperationCanceledException : Exception
	{
		public OperationCanceledException(string message) : base(message)
		{
		}
	}

	public class InvalidOperationException : Exception
	{
		public InvalidOperationException(string message) : base(message)
		{
		}
	}
}

namespace Autodesk.Revit.Attributes
{
	public enum TransactionMode
	{
		Manual
	}

	/// <summary>
	/// Tells the host how a command's changes are wrapped in transactions.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class TransactionAttribute : Attribute
	{
		public TransactionAttribute(TransactionMode mode)
		{
		}
	}
}
