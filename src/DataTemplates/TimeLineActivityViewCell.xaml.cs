/*
 * Code-behind for a Xamarin.Forms list cell whose layout comes from XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LormeVex.EsDnevnikMob.DataTemplates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TimeLineActivityViewCell : ViewCell
    {
        public TimeLineActivityViewCell()
        {
            // Builds the cell's views from the paired XAML; named elements exist only after this
            // call.
            InitializeComponent();
        }
    }
}
