/*
 * A modal WPF window for picking a command, reporting through ContinueExecution whether the caller
 * should go on. OK and Enter share one path that sets the flag only when Model.EnableButtons is
 * true, while Escape just closes. IsClosing stops typing from reopening the drop-down during
 * shutdown.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Autodesk.Revit.UI;
using Brimeto.AuthAPI.View;

namespace Brimeto.Ribbon.CommandFinder
{

    public partial class DialogBox : Window , ICMLView<CommandFinderModel>
	{
		/// <summary>
		/// Only set by the OK path (the button or Enter), and only when the model allows it; Escape
		/// closes without setting it.
		/// </summary>
		public bool ContinueExecution { get; set; } = false;

		/// <summary>
		/// Set before every Close call so that late text input does not reopen the drop-down.
		/// </summary>
		private bool IsClosing = false;

		public DialogBox()
        {
             InitializeComponent();
		}
		
		public CommandFinderModel Model { get; set; }

		public bool IsModal => true;


		private void Button_Click(object sender = null, RoutedEventArgs e = null)
		{
			IsClosing = true;
			// Model must be assigned before this runs; when EnableButtons is false the window
			// still closes with ContinueExecution false.
			if (Model.EnableButtons)
			{
				ContinueExecution = true;
			}
			this.Close();
		}

		private void Window_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
		{
			if(e.Key == Key.Enter)
			{
				// Enter is marked handled and then goes through the same path as OK.
				e.Handled = true;
				Button_Click();
			}
			else if (e.Key == Key.Escape)
			{
				IsClosing = true;
				this.Close();
			}
		}

		private void ComboBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
		{
			if (IsClosing) return;
			ComboBox dropDown = (ComboBox)sender;
			// Typing opens the list so matching commands show while the user types.
			dropDown.IsDropDownOpen = true;
		}

		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			// An editable ComboBox keeps its text box in its template under this part name; focus
			// moves only if it is found.
			TextBox textbox = (TextBox)ComboBox.Template.FindName("PART_EditableTextBox", ComboBox);
			if (textbox != null)
			{
				textbox.Focus(); 
			}
			
		}

		#region Interface implementation


		public void ExecuteOnClick()
		{
			
		}

		public bool IsClosed { get; set; }

		void ICMLView<CommandFinderModel>.Show() => this.Show();

		bool? ICMLView<CommandFinderModel>.ShowDialog() => this.ShowDialog();

		WindowState ICMLView<CommandFinderModel>.WindowState { get => this.WindowState; set => this.WindowState = value; }
		object ICMLView<CommandFinderModel>.DataContext { get => this.DataContext; set => this.DataContext = value; }

		#endregion Interface implementation
	}

	public class InverseBooleanConverter : System.Windows.Data.IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			// The value must be a boolean: true gives Collapsed and false gives Visible, inverting
			// a visibility binding.
			return (bool)value ? Visibility.Collapsed : Visibility.Visible;
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
