/*
 * Defines a list cell whose layout comes from its paired XAML, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LormeVex.EsDnevnikMob.DataTemplates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TimeLineGradeFinalViewCell : ViewCell
    {
        public TimeLineGradeFinalViewCell()
        {
            // Builds the cell's views from that XAML; they do not exist until this call.
            InitializeComponent();
        }
    }
}
