using System.ComponentModel;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace NORRALINUtils
{
	/// <summary>
	/// Base of a dialog's model: raises change notices for the bound view, is initialised before
	/// the dialog shows and processed once the dialog is confirmed.
	/// </summary>
	public abstract class NORRALINModel : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Whether the dialog's OK may go on to Process.
		/// </summary>
		public bool EnableButtons { get; set; } = true;

		public void NotifyPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		public abstract Result Initialise(ExternalCommandData commandData, ref string message, ElementSet elements);

		public abstract Result Process(ExternalCommandData commandData, ref string message, ElementSet elements);
	}
}
