// Stand-in for the phone's screen and touch: prints the page a phone would show, numbering what a finger
// can tap, and reads taps from the input, one a line ("3", or "3 Europe/Rome" to pick a value).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Xamarin.Forms.Platform.Android
{
    public static class ConsoleScreen
    {
        public static async Task RunAsync(FormsAppCompatActivity activity, TextReader input, TextWriter output)
        {
            Application app = activity.Application;
            List<Action<string>> taps = Show(app, output);
            string line;
            while ((line = input.ReadLine()) != null)
            {
                string[] words = line.Trim().Split(new[] { ' ' }, 2);
                if (int.TryParse(words[0], out int number) && number >= 1 && number <= taps.Count)
                    taps[number - 1](words.Length > 1 ? words[1].Trim() : null);
                else if (words[0].Length > 0)
                    output.WriteLine(words[0] + " is not on the screen.");
                taps = Show(app, output);
            }
            // The app leaves the screen.
            await app.SendSleepAsync();
        }

        static List<Action<string>> Show(Application app, TextWriter output)
        {
            var screen = new Screen(output);
            Page page = app.MainPage.Navigation.ModalStack.LastOrDefault() ?? app.MainPage;
            var flyoutPage = page as FlyoutPage;
            if (flyoutPage != null)
                page = flyoutPage.IsPresented ? flyoutPage.Flyout : flyoutPage.Detail;
            if (page is NavigationPage navigationPage)
                page = navigationPage.CurrentPage;
            output.WriteLine("======== " + page.Title + " ========");
            // Android draws a button that opens the menu.
            if (flyoutPage != null && !flyoutPage.IsPresented)
                screen.Line("≡ " + flyoutPage.Flyout.Title, _ => flyoutPage.IsPresented = true);
            screen.Show(page);
            output.WriteLine();
            return screen.Taps;
        }

        class Screen
        {
            readonly TextWriter output;
            public readonly List<Action<string>> Taps = new List<Action<string>>();

            public Screen(TextWriter output)
            {
                this.output = output;
            }

            public void Line(string text, Action<string> tap = null)
            {
                if (tap == null)
                {
                    output.WriteLine("     " + text);
                    return;
                }
                Taps.Add(tap);
                output.WriteLine(("[" + Taps.Count + "]").PadRight(5) + text);
            }

            public void Show(Element element)
            {
                if (element is VisualElement visual && !visual.IsVisible)
                    return;
                var view = element as View;
                var tapGesture = view?.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault();
                if (tapGesture != null)
                {
                    Line(string.Join(" ", Parts(view)), _ => tapGesture.SendTapped(view));
                    return;
                }
                switch (element)
                {
                    case Label label:
                        Line(label.Text);
                        break;
                    case Editor editor:
                        Line(editor.Text);
                        break;
                    case Button button:
                        Line(button.Text ?? File(button.ImageSource), _ => button.SendClicked());
                        break;
                    case Image image:
                        Line(File(image.Source));
                        break;
                    case ListView list:
                        ShowList(list);
                        break;
                    case WebView webView:
                        VisualElement sized = webView;
                        while (sized.WidthRequest < 0 && sized.Parent is VisualElement parent)
                            sized = parent;
                        Line("web " + (webView.Source as UrlWebViewSource)?.Url + " (" + sized.WidthRequest + "x" + sized.HeightRequest + ")");
                        break;
                    case Picker picker:
                        Line(picker.Title + ": " + picker.SelectedItem, value => Pick(picker, value));
                        break;
                    case ActivityIndicator indicator:
                        Line(indicator.IsRunning ? "(loading, running)" : "(loading, stopped)");
                        break;
                    case View other when !(other is Layout):
                        Line(other.GetType().Name);
                        break;
                    default:
                        foreach (Element child in ((IElementController)element).LogicalChildren)
                            Show(child);
                        break;
                }
            }

            void ShowList(ListView list)
            {
                if (list.HeaderElement != null)
                    Show(list.HeaderElement);
                var cells = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
                for (int row = 0; row < cells.Count; row++)
                {
                    Cell cell = cells[row];
                    int index = row;
                    string text = cell is ViewCell viewCell ? string.Join(" ", Parts(viewCell.View)) : (cell as TextCell)?.Text;
                    if (list.SelectionMode == ListViewSelectionMode.None)
                        Line(text);
                    else
                        Line(text, _ => list.NotifyRowTapped(index, cell));
                }
            }

            void Pick(Picker picker, string value)
            {
                int index = value == null ? -1 : picker.Items.IndexOf(value);
                if (value == null)
                    output.WriteLine("Type the number and one of: " + string.Join(", ", picker.Items));
                else if (index < 0)
                    output.WriteLine(value + " is not in the list.");
                else
                    picker.SelectedIndex = index;
            }

            /// <summary>The texts and image files inside a view, in layout order.</summary>
            static IEnumerable<string> Parts(Element element)
            {
                if (element is VisualElement visual && !visual.IsVisible)
                    return Enumerable.Empty<string>();
                if (element is Label label)
                    return new[] { label.Text };
                if (element is Image image)
                    return new[] { File(image.Source) };
                return ((IElementController)element).LogicalChildren.SelectMany(Parts);
            }

            static string File(ImageSource source) => (source as FileImageSource)?.File;
        }
    }
}
