// Stands for the phone's screen and the user's hands: prints the page on top as text and carries
// out what a user does on it (tap, type, pick, select, toggle, set a date, touch a picture, click
// a map, show the camera a picture, answer a dialog, press back).
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Switch = Xamarin.Forms.Switch;

namespace Phone
{
    public class PhoneScreen
    {
        /// <summary>`camera FILE`: the host hands the picture to the camera that the app has open.</summary>
        public static Action<string> Camera;
        /// <summary>`touch NAME X Y`: a touch at pixel X,Y of a picture. When unset, the element's own
        /// public method whose name holds "Touch" and that takes two numbers is called.</summary>
        public static Action<VisualElement, double, double> Touch;

        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        readonly Application app;
        Dictionary<object, string> names = new Dictionary<object, string>();

        public PhoneScreen(Application app)
        {
            this.app = app;
            app.SendStart();
        }

        /// <summary>Reads commands, one a line, until `quit` or the end of the input, printing the
        /// screen after each, and again whenever it changes on its own.</summary>
        public static void Run(Application app, TextReader input, TextWriter output) => new PhoneScreen(app).Run(input, output);

        public void Run(TextReader input, TextWriter output)
        {
            var lines = new BlockingCollection<string>();
            new Thread(() => { string line; while ((line = input.ReadLine()) != null) lines.Add(line); lines.CompleteAdding(); }) { IsBackground = true }.Start();
            output.Write(Execute(""));
            string last = Render();
            while (!PhonePlatform.Quit && !lines.IsCompleted)
            {
                if (lines.TryTake(out var line, 100)) { output.Write(Execute(line)); last = Render(); continue; }
                PhonePlatform.ClaimMainThread();
                PhonePlatform.Settle();
                var now = Render();
                if (now != last || PhonePlatform.Notices.Length > 0) output.Write(Take() + (last = now));
            }
            output.Flush();
        }

        /// <summary>Carries out one command, lets the app settle, and returns what the screen shows.</summary>
        public string Execute(string command)
        {
            PhonePlatform.ClaimMainThread();
            PhonePlatform.Settle();
            string error = null;
            try { error = Do(command.Trim()); }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException) { error = "a number or date is missing or malformed"; }
            catch (Exception e) { PhonePlatform.Notices.AppendLine("!! crash: " + (e is TargetInvocationException t ? t.InnerException : e)); }
            PhonePlatform.Settle();
            return (error == null ? "" : "? " + error + "\n") + Take() + Render();
        }

        static string Take()
        {
            var notices = PhonePlatform.Notices.ToString();
            PhonePlatform.Notices.Clear();
            return notices;
        }

        string Do(string command)
        {
            string verb = Word(ref command);
            if (verb == "") return null;
            if (verb == "quit") { app.SendSleep(); PhonePlatform.Quit = true; return null; }
            if (verb == "back") return Back();
            if (verb == "camera") { if (Camera == null) return "no camera is open"; Camera(command); return null; }
            if (verb == "alert") return Answer(command);
            if (PhonePlatform.Dialogs.Count > 0) return "a dialog covers the screen: answer it with `alert BUTTON`";

            if (verb == "tap") return Tap(Find(command));
            if (!"type pick select toggle date touch mapclick".Split(' ').Contains(verb)) return "unknown command " + verb;
            var element = Find(Word(ref command));
            var view = element as VisualElement;
            if (view != null && !view.IsEnabled) return "it is disabled";
            switch (verb)
            {
                case "type" when element is InputView input:
                    if (input.IsReadOnly) return "it is read-only";
                    // A user's keyboard changes Text one character at a time, raising TextChanged
                    // for each, and raises Completed only when the user finishes. Here the whole
                    // text arrives in one change, and Completed always follows.
                    Focus(input, () =>
                    {
                        input.Text = command;
                        (input as Entry)?.SendCompleted();
                        (input as Editor)?.SendCompleted();
                    });
                    return null;
                case "pick" when element is Picker picker:
                    int choice = int.Parse(command);
                    if (choice < 0 || choice >= picker.Items.Count) return "no choice " + choice;
                    Focus(picker, () => picker.SelectedIndex = choice);
                    return null;
                case "select" when element is ListView list:
                    var rows = PhonePlatform.Rows(list);
                    int row = int.Parse(command);
                    if (row < 0 || row >= rows.Count) return "no row " + row;
                    return Select(list, rows[row].cell);
                case "select" when element is SelectableItemsView items:
                    var item = Items(items).ElementAtOrDefault(int.Parse(command));
                    if (item == null) return "no row " + command;
                    items.SelectedItem = item;
                    return null;
                case "toggle" when element is Switch toggle: toggle.IsToggled = !toggle.IsToggled; return null;
                case "toggle" when element is CheckBox box: box.IsChecked = !box.IsChecked; return null;
                case "date" when element is DatePicker picker:
                    var date = DateTime.ParseExact(command, "yyyy-MM-dd", CultureInfo.InvariantCulture);
                    Focus(picker, () => picker.Date = date);
                    return null;
                case "touch" when view != null:
                    double[] xy = Numbers(command);
                    if (Touch != null) { Touch(view, xy[0], xy[1]); return null; }
                    var touch = view.GetType().GetMethods().FirstOrDefault(m => m.Name.Contains("Touch") && m.GetParameters().Length == 2
                        && m.GetParameters().All(p => p.ParameterType == typeof(double) || p.ParameterType == typeof(float)));
                    if (touch == null) return "it takes no touches";
                    touch.Invoke(view, touch.GetParameters().Select((p, i) => Convert.ChangeType(xy[i], p.ParameterType)).ToArray());
                    return null;
                case "mapclick" when view != null:
                    // The map's click as the platform's map reports it: SendMapClicked (raises MapClicked)
                    // and OnTap (a custom map's tap), each taking a position made of latitude and longitude.
                    double[] at = Numbers(command);
                    var clicks = view.GetType().GetMethods(All).Where(m => (m.Name == "SendMapClicked" || m.Name == "OnTap") && m.GetParameters().Length == 1
                        && m.GetParameters()[0].ParameterType.GetConstructor(new[] { typeof(double), typeof(double) }) != null).ToList();
                    if (clicks.Count == 0) return "it is no map";
                    foreach (var click in clicks) click.Invoke(view, new[] { Activator.CreateInstance(click.GetParameters()[0].ParameterType, at[0], at[1]) });
                    return null;
            }
            return element == null ? "nothing of that name on the screen" : "a " + element.GetType().Name + " does not do that";
        }

        static string Word(ref string text)
        {
            int space = text.IndexOf(' ');
            string word = space < 0 ? text : text.Substring(0, space);
            text = space < 0 ? "" : text.Substring(space + 1).Trim();
            return word;
        }

        static double[] Numbers(string text) => text.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray();

        // A user's typing or choosing: the view gains focus, the value changes, the view loses focus.
        static void Focus(VisualElement view, Action change)
        {
            var key = (BindablePropertyKey)typeof(VisualElement).GetField("IsFocusedPropertyKey", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).GetValue(null);
            view.SetValue(key, true);
            change();
            view.SetValue(key, false);
        }

        string Tap(Element element)
        {
            if (element is MenuItem menu)
            {
                if (!menu.IsEnabled) return "it is disabled";
                ((IMenuItemController)menu).Activate();
                return null;
            }
            if (element is IButtonController button && element is VisualElement b)
            {
                if (!b.IsEnabled) return "it is disabled";
                button.SendClicked();
                return null;
            }
            // A tap reaches the nearest view, from the one touched outwards, that listens for taps, or the list row it is in.
            for (var e = element; e != null; e = e.Parent)
            {
                if (e is Cell cell && cell.Parent is ListView list) return Select(list, cell);
                if (!(e is View v)) continue;
                var taps = v.GestureRecognizers.OfType<TapGestureRecognizer>().Where(t => t.NumberOfTapsRequired == 1).ToList();
                if (taps.Count == 0) continue;
                if (!v.IsEnabled) return "it is disabled";
                var send = typeof(TapGestureRecognizer).GetMethod("SendTapped", All);
                foreach (var t in taps) send.Invoke(t, new object[] { v });
                return null;
            }
            return element == null ? "nothing of that name or text on the screen" : "nothing happens";
        }

        static string Select(ListView list, Cell cell)
        {
            var row = PhonePlatform.Rows(list).First(r => r.cell == cell);
            if (row.group < 0) list.NotifyRowTapped(row.index, cell);
            else list.NotifyRowTapped(row.group, row.index, cell);
            return null;
        }

        string Back()
        {
            if (PhonePlatform.Dialogs.Count > 0) return Answer(null);
            var top = PhonePlatform.TopPage();
            if (top == null || top.SendBackButtonPressed()) return null;
            if (top.Navigation.ModalStack.Count > 0) { top.Navigation.PopModalAsync(); return null; }
            // On Android, back at the first page ends the app's activity. Here the command is
            // refused and the app keeps running.
            return "the app is at its first page: back would leave it";
        }

        // Answers the dialog on top; a null button is the back key, which cancels it.
        string Answer(string button)
        {
            var dialog = PhonePlatform.Dialogs.LastOrDefault();
            bool Is(string text) => text != null && string.Equals(text, button, StringComparison.OrdinalIgnoreCase);
            switch (dialog)
            {
                case null: return "no dialog is open";
                case AlertArguments a when button == null || Is(a.Accept) || Is(a.Cancel):
                    a.SetResult(button != null && Is(a.Accept));
                    break;
                case ActionSheetArguments s when button == null || Is(s.Cancel) || Is(s.Destruction) || s.Buttons.Any(Is):
                    s.SetResult(button == null ? s.Cancel : new[] { s.Cancel, s.Destruction }.Concat(s.Buttons).First(Is));
                    break;
                case PromptArguments p when button == null || Is(p.Cancel):
                    p.SetResult(null);
                    break;
                case PromptArguments p when p.Accept != null && button.StartsWith(p.Accept, StringComparison.OrdinalIgnoreCase):
                    p.SetResult(button.Substring(p.Accept.Length).Trim());
                    break;
                default: return "the dialog has no button " + button;
            }
            PhonePlatform.Dialogs.Remove(dialog);
            return null;
        }

        // Elements shown on the screen in tree order: visible ones only, rows' views included.
        IEnumerable<Element> Shown(Element e)
        {
            if (e == null || e is VisualElement v && !v.IsVisible) yield break;
            yield return e;
            foreach (var c in PhonePlatform.Children(e).ToList())
                foreach (var d in Shown(c)) yield return d;
        }

        Element Find(string nameOrText)
        {
            var clock = Stopwatch.StartNew();
            while (true)
            {
                var top = PhonePlatform.TopPage();
                var shown = Shown(top).ToList();
                Name(shown);
                var toolbar = Toolbar(top).Cast<Element>();
                var found = shown.Concat(toolbar).FirstOrDefault(e => NameOf(e) == nameOrText)
                    ?? toolbar.Concat(shown).FirstOrDefault(e => string.Equals(Text(e), nameOrText, StringComparison.OrdinalIgnoreCase));
                // What the app is still putting on the screen may be what the user waits for.
                if (found != null || clock.ElapsedMilliseconds > 5000) return found;
                PhonePlatform.RunOne(100);
            }
        }

        static IEnumerable<ToolbarItem> Toolbar(Page top)
        {
            for (var page = top; page != null; page = (page as IPageContainer<Page>)?.CurrentPage)
                foreach (var item in page.ToolbarItems) yield return item;
        }

        // Names come from the XAML name scopes, then the fields of the app's own classes (views
        // built in code), then StyleId and AutomationId.
        void Name(List<Element> shown)
        {
            names = new Dictionary<object, string>();
            foreach (var e in shown)
            {
                if (NameScope.GetNameScope(e) is NameScope scope && typeof(NameScope).GetField("_values", All)?.GetValue(scope) is Dictionary<object, string> scoped)
                    foreach (var pair in scoped) names.TryAdd(pair.Key, pair.Value);
            }
            foreach (var e in shown)
                for (var type = e.GetType(); type != null && type.Assembly != typeof(Element).Assembly; type = type.BaseType)
                    foreach (var field in type.GetFields(All | BindingFlags.DeclaredOnly))
                        if (typeof(Element).IsAssignableFrom(field.FieldType) && !field.Name.StartsWith("<") && field.GetValue(e) is Element value)
                            names.TryAdd(value, field.Name);
        }

        string NameOf(Element e) => names.TryGetValue(e, out var name) ? name : e.StyleId ?? e.AutomationId;

        static string Text(Element e)
        {
            switch (e)
            {
                case Label l: return l.Text ?? l.FormattedText?.ToString();
                case Button b: return b.Text;
                case MenuItem m: return m.Text;
                case TextCell c: return c.Text;
                case Entry en: return en.IsPassword && !string.IsNullOrEmpty(en.Text) ? new string('*', en.Text.Length) : en.Text;
                case InputView i: return i.Text;
                default: return null;
            }
        }

        /// <summary>The screen as text: the page on top, its toolbar, each shown element with its
        /// name and value, list rows, and the dialog on top.</summary>
        public string Render()
        {
            var top = PhonePlatform.TopPage();
            if (top == null) return "(blank screen)\n";
            var shown = Shown(top).ToList();
            Name(shown);
            var inner = shown.OfType<Page>().Last();
            var sb = new StringBuilder($"== {inner.Title} ({inner.GetType().Name}) ==\n");
            var tools = Toolbar(top).ToList();
            if (tools.Count > 0) sb.AppendLine("  toolbar: " + string.Join(" ", tools.Select(t => $"[{t.Text}]")));
            Print(top, sb, 1);
            var dialog = PhonePlatform.Dialogs.LastOrDefault();
            string Buttons(params string[] b) => string.Join(" ", b.Where(x => x != null).Select(x => $"[{x}]"));
            if (dialog is AlertArguments a) sb.AppendLine($"  ** alert: {a.Title} | {a.Message} {Buttons(a.Accept, a.Cancel)}");
            if (dialog is ActionSheetArguments s) sb.AppendLine($"  ** sheet: {s.Title} {Buttons(new[] { s.Destruction }.Concat(s.Buttons).Append(s.Cancel).ToArray())}");
            if (dialog is PromptArguments p) sb.AppendLine($"  ** prompt: {p.Title} | {p.Message} ({p.Placeholder}) {Buttons(p.Accept, p.Cancel)}");
            return sb.ToString();
        }

        void Print(Element e, StringBuilder sb, int depth)
        {
            if (e == null || e is VisualElement v && !v.IsVisible) return;
            string value = Value(e), name = NameOf(e);
            bool taps = e is View view && view.GestureRecognizers.OfType<TapGestureRecognizer>().Any();
            if (value != null || name != null || taps || e is ListView || e is ItemsView)
                sb.Append(' ', depth++ * 2).AppendLine($"{(name == null ? "" : name + ": ")}{e.GetType().Name}{(value == null ? "" : " " + value)}{(taps ? " (tappable)" : "")}{(e is VisualElement d && !d.IsEnabled ? " (disabled)" : "")}");
            if (e is ListView list)
            {
                foreach (var c in ((IElementController)list).LogicalChildren) Print(c, sb, depth);
                var rows = PhonePlatform.Rows(list);
                for (int i = 0; i < rows.Count; i++)
                {
                    if (rows[i].group >= 0 && rows[i].index == 0) sb.Append(' ', depth * 2).AppendLine("-- " + Row(((ITemplatedItemsList<Cell>)list.TemplatedItems).GetGroup(rows[i].group).HeaderContent));
                    sb.Append(' ', depth * 2).AppendLine($"[{i}] {Row(rows[i].cell)}");
                }
                return;
            }
            if (e is ItemsView items)
            {
                int i = 0;
                foreach (var item in Items(items)) sb.Append(' ', depth * 2).AppendLine($"[{i++}] {Row(items.ItemTemplate, item)}");
                return;
            }
            foreach (var c in PhonePlatform.Children(e).ToList()) Print(c, sb, depth);
        }

        static IEnumerable<object> Items(ItemsView items) => items.ItemsSource?.Cast<object>() ?? Enumerable.Empty<object>();

        string Row(DataTemplate template, object item)
        {
            if (template is DataTemplateSelector selector) template = selector.SelectTemplate(item, null);
            if (!(template?.CreateContent() is View view)) return item?.ToString();
            view.BindingContext = item;
            return Row(view);
        }

        string Row(Element cell)
        {
            switch (cell)
            {
                case TextCell t: return t.Text + (string.IsNullOrEmpty(t.Detail) ? "" : " | " + t.Detail);
                case ViewCell c: return Row(c.View);
                case Cell other: return other.BindingContext?.ToString();
                default: return string.Join(" | ", Shown(cell).Select(Value).Where(x => !string.IsNullOrEmpty(x)));
            }
        }

        // What a user's eyes see of an element, or null for one that shows no value of its own.
        static string Value(Element e)
        {
            switch (e)
            {
                case Label _: case Button _: return Quote(Text(e));
                case Entry en: return Quote(Text(en)) + (string.IsNullOrEmpty(en.Text) && !string.IsNullOrEmpty(en.Placeholder) ? $" ({en.Placeholder})" : "");
                case InputView i: return Quote(i.Text);
                case Switch s: return s.IsToggled ? "on" : "off";
                case CheckBox c: return c.IsChecked ? "[x]" : "[ ]";
                case Picker p: return Quote(p.SelectedIndex >= 0 && p.SelectedIndex < p.Items.Count ? p.Items[p.SelectedIndex] : "") + " of " + string.Join(" ", p.Items.Select((x, i) => $"{i}:{x}"));
                case DatePicker d: return d.Date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
                case Image im: return Source(im.Source);
                case ImageButton ib: return Source(ib.Source);
                case ActivityIndicator a: return a.IsRunning ? "(busy)" : null;
                case ProgressBar pb: return pb.Progress.ToString("P0", CultureInfo.InvariantCulture);
                case WebView w: return (w.Source as UrlWebViewSource)?.Url ?? (w.Source is HtmlWebViewSource ? "(html)" : null);
                default: return null;
            }
        }

        static string Quote(string text) => "\"" + text?.Replace("\n", "\\n") + "\"";

        static string Source(ImageSource source)
        {
            switch (source)
            {
                case FileImageSource f: return "<" + f.File + ">";
                case UriImageSource u: return "<" + u.Uri + ">";
                case null: return null;
                default: return "<" + source.GetType().Name + ">";
            }
        }
    }
}
