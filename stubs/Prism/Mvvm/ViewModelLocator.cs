// Stand-in for Prism: view Views.XPage gets a new ViewModels.XPageViewModel as its BindingContext.
using Xamarin.Forms;

namespace Prism.Mvvm
{
    public static class ViewModelLocator
    {
        public static readonly BindableProperty AutowireViewModelProperty =
            BindableProperty.CreateAttached("AutowireViewModel", typeof(bool), typeof(ViewModelLocator), false,
                                            propertyChanged: OnAutowireViewModelChanged);

        public static bool GetAutowireViewModel(BindableObject bindable)
        {
            return (bool)bindable.GetValue(AutowireViewModelProperty);
        }

        public static void SetAutowireViewModel(BindableObject bindable, bool value)
        {
            bindable.SetValue(AutowireViewModelProperty, value);
        }

        private static void OnAutowireViewModelChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if ((bool)newValue)
            {
                var view = bindable.GetType();
                // ViewModel is always appended, so a view XView maps to XViewViewModel here, while
                // Prism's default maps it to XViewModel.
                var viewModel = view.Assembly.GetType(view.FullName.Replace(".Views.", ".ViewModels.") + "ViewModel");
                bindable.BindingContext = ((PrismApplication)Application.Current).Container.Resolve(viewModel, (Page)bindable);
            }
        }
    }
}
