using System.Windows;

namespace Brimeto.AuthAPI.View
{
	/// <summary>
	/// A dialog over a model of type T, as the command that starts it sees it.
	/// </summary>
	public interface ICMLView<T>
	{
		T Model { get; set; }

		bool IsModal { get; }

		/// <summary>
		/// Set when the user confirmed the dialog, so the model's Process should run.
		/// </summary>
		bool ContinueExecution { get; set; }

		bool IsClosed { get; set; }

		WindowState WindowState { get; set; }

		object DataContext { get; set; }

		void Show();

		bool? ShowDialog();

		void ExecuteOnClick();
	}
}
