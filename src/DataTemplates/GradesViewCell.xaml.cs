/*
 * Code-behind for a list cell whose layout comes from its XAML, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using LormeVex.EsDnevnikMob.Converters;


namespace LormeVex.EsDnevnikMob.DataTemplates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GradesViewCell : ViewCell
    {
        public GradesViewCell()
        {
            // Creates the views declared in the XAML; without this call the cell has no content.
            InitializeComponent();            
        }
    }
}
