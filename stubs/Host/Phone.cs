// Stand-in for the phone: starts App on the platform stand-in, raises Appearing and Disappearing as pages come and go,
// shows the current page as text and takes the user's commands: type, tap, row, back.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace LormeVex.EsDnevnikMob.Host
{
    public class Phone
    {
        private static readonly PhoneSynchronizationContext MainThread = new PhoneSynchronizationContext();
        private Page _shownPage;

        static Phone()
        {
            Device.PlatformServices = new PlatformServices(MainThread);
            DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
        }

        public Phone()
        {
            SynchronizationContext.SetSynchronizationContext(MainThread);
            new App();
        }

        /// <summary>
        /// Runs one command line, waits until the app's work has settled and returns the current page as text.
        /// </summary>
        public string Input(string line)
        {
            SynchronizationContext.SetSynchronizationContext(MainThread);
            Settle();
            var words = line.Split(new[] { ' ' }, 3);
            switch (words[0])
            {
                case "type":
                    _shownPage.FindByName<Entry>(words[1]).Text = words.Length > 2 ? words[2] : string.Empty;
                    break;
                case "tap":
                    var name = line.Substring(4);
                    var toolbarItem = _shownPage.ToolbarItems.FirstOrDefault(item => item.Text == name);
                    if (toolbarItem != null)
                    {
                        ((IMenuItemController)toolbarItem).Activate();
                    }
                    else
                    {
                        ((IButtonController)_shownPage.FindByName<Button>(name)).SendClicked();
                    }
                    break;
                case "row":
                    var list = _shownPage.FindByName<ListView>(words[1]);
                    var index = int.Parse(words[2]);
                    list.NotifyRowTapped(index, list.TemplatedItems[index]);
                    break;
                case "back":
                    Application.Current.MainPage.SendBackButtonPressed();
                    break;
            }
            Settle();
            return Show();
        }

        private void Settle()
        {
            var deadline = DateTime.UtcNow.AddSeconds(30);
            do
            {
                MainThread.RunPending(10);
                var page = Application.Current.MainPage is NavigationPage navigation ? navigation.CurrentPage : Application.Current.MainPage;
                if (page != _shownPage)
                {
                    _shownPage?.SendDisappearing();
                    _shownPage = page;
                    // On a device, the platform raises Appearing as a page is shown; here it comes
                    // only from this loop, once for each change of the current page.
                    page.SendAppearing();
                }
            }
            while (MainThread.IsBusy && DateTime.UtcNow < deadline);
        }

        private string Show()
        {
            var screen = new StringBuilder();
            screen.AppendLine("== " + _shownPage.Title);
            foreach (var item in _shownPage.ToolbarItems)
            {
                screen.AppendLine("[toolbar: " + item.Text + "]");
            }
            var tabs = _shownPage is TabbedPage tabbed ? tabbed.Children.ToArray() : new[] { _shownPage };
            foreach (ContentPage tab in tabs)
            {
                if (tab != _shownPage)
                {
                    screen.AppendLine("-- " + tab.Title);
                }
                Show(tab.Content, screen);
            }
            return screen.ToString();
        }

        private static void Show(Element element, StringBuilder screen)
        {
            if (element is VisualElement visual && !visual.IsVisible)
            {
                return;
            }
            var state = element is VisualElement enabled && !enabled.IsEnabled ? " (disabled)" : string.Empty;
            switch (element)
            {
                case Label label when !string.IsNullOrEmpty(label.Text):
                    screen.AppendLine(label.Text.Replace('\r', '\n'));
                    break;
                case Entry entry:
                    var text = entry.IsPassword ? new string('*', entry.Text?.Length ?? 0) : entry.Text;
                    screen.AppendLine($"[entry {entry.StyleId}: {text}]{state}");
                    break;
                case Button button:
                    screen.AppendLine($"[button {button.StyleId}: {button.Text}]{state}");
                    break;
                case ActivityIndicator indicator when indicator.IsRunning:
                    screen.AppendLine("(...)");
                    break;
                case ListView list:
                    // Rows appear after the whole list is shown, so rows that a fetch adds at once show on the next screen.
                    var shownCells = new List<Cell>();
                    for (var i = 0; i < list.TemplatedItems.Count; i++)
                    {
                        var cell = (ViewCell)list.TemplatedItems[i];
                        var row = new StringBuilder();
                        Show(cell.View, row);
                        screen.AppendLine($"{list.StyleId} {i}: {row.ToString().TrimEnd().Replace(Environment.NewLine, " | ")}");
                        shownCells.Add(cell);
                    }
                    // Every row gets ItemAppearing at once, whether it would be on screen or not.
                    // On a device, the renderer raises it only for rows scrolled into view, so
                    // here the timeline's loading row asks for another page on every screen that
                    // lists it.
                    shownCells.ForEach(list.SendCellAppearing);
                    break;
                default:
                    foreach (var child in ((IElementController)element).LogicalChildren)
                    {
                        Show(child, screen);
                    }
                    break;
            }
        }
    }
}
