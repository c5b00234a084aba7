/*
 * A WPF user control that can be built empty or around a CommandModelItem, which then becomes its
 * DataContext for its bindings.
 */
using System.Windows.Controls;

namespace Brimeto.Ribbon.CommandFinder
{
    /// <summary>
    /// Interaction logic for CommandViewItem.xaml
    /// </summary>
    public partial class CommandViewItem : UserControl
    {
        public CommandViewItem()
        {
            InitializeComponent();
        }

        public CommandViewItem(CommandModelItem model) : this()
		{
            this.DataContext = model;
        }
	}

}
