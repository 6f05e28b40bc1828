/*
 * Code-behind for a list cell whose content comes entirely from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LormeVex.EsDnevnikMob.DataTemplates
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class TimeLineLoadingViewCell : ViewCell
    {
        public TimeLineLoadingViewCell()
        {
            // Builds the cell's view from its XAML; without it the cell has no content.
            InitializeComponent();
        }
    }
}
