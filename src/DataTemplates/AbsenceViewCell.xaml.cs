/*
 * Xamarin.Forms list cell whose layout InitializeComponent builds from the paired XAML.
 */
using Xamarin.Forms;

namespace LormeVex.EsDnevnikMob.DataTemplates
{
    public partial class AbsenceViewCell : ViewCell
    {
        public AbsenceViewCell()
        {
            InitializeComponent();
        }
    }
}
