/*
 * Code-behind for a Xamarin.Forms ViewCell whose layout comes from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LormeVex.EsDnevnikMob.DataTemplates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TimeLineAbsenceViewCell : ViewCell
    {
        public TimeLineAbsenceViewCell()
        {
            // Builds the XAML-declared views; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
