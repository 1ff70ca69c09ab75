using System.Windows;
using TalveFen.CommonControls.UI.TreeConfiguration.Classes;

namespace TalveFen.CommonControls.UI.TreeConfiguration
{
    /// <summary>
    /// The configuration tree's window: tc shows the tabs of the node in NodeData.
    /// </summary>
    public partial class TreeConfigMainWindow : Window
    {
        private object _nodeData;

        public TreeConfigMainWindow()
        {
            InitializeComponent();
        }

        public object NodeData
        {
            get => _nodeData;
            set
            {
                _nodeData = value;
                tc.ItemsSource = (value as TreeViewNodeProvider)?.TabsProvider;
            }
        }
    }
}
