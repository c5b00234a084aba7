// Stand-in for the NuGet package DotNetKit.Wpf.AutoCompleteComboBox, which the registry here does
// not serve: a plain editable combo box under the name and assembly that DialogBox.xaml uses.
using System.Windows.Controls;

namespace DotNetKit.Windows.Controls
{
	/// <summary>
	/// A combo box whose text the user types, with the list to pick from below it.
	/// </summary>
	public class AutoCompleteComboBox : ComboBox
	{
		public AutoCompleteComboBox()
		{
			IsEditable = true;
		}
	}
}
