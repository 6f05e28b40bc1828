/*
 * Code-behind for a Xamarin.Forms list cell whose XAML layout is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LormeVex.EsDnevnikMob.DataTemplates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TimeLineGradeRegularViewCell : ViewCell
    {
        public TimeLineGradeRegularViewCell()
        {
            // Builds the views declared in the XAML, so they exist before the cell is displayed.
            InitializeComponent();
        }
    }
}
