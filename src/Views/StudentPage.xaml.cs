/*
 * The tabbed student page, whose XAML is compiled at build time; the constructor only loads that
 * XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LormeVex.EsDnevnikMob.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StudentPage : TabbedPage
    {
        public StudentPage()
        {
            InitializeComponent();
        }
    }
}
