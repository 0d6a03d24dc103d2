// Stand-in for the phone: starts the app's launcher activity as Android does, shows the top window
// (an Android dialog's views, or the Forms page on top) as text, and plays the user's input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Android.App;
using Android.OS;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;
using Activity = Android.App.Activity;
using Application = Xamarin.Forms.Application;
using Dialog = Android.App.Dialog;

namespace Launcher
{
    public class Phone : IDisposable
    {
        readonly List<AlertArguments> alerts = new List<AlertArguments>();
        readonly object subscriber = new object();
        readonly Dictionary<ListView, List<KeyValuePair<object, Cell>>> rows = new Dictionary<ListView, List<KeyValuePair<object, Cell>>>();
        readonly List<Action> actions = new List<Action>();
        Page shown;
        bool started;

        public Phone()
        {
            Looper.Prepare();
            MessagingCenter.Subscribe<Page, AlertArguments>(subscriber, "Xamarin.SendAlert", (page, args) => alerts.Add(args));
        }

        /// <summary>
        /// Starts the activity of the app marked MainLauncher, as the system does.
        /// </summary>
        public void Start(Assembly app)
        {
            Android.Content.Context.AppDirectory = Path.GetDirectoryName(new Uri(app.CodeBase).LocalPath);
            var launcher = app.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            Looper.MainLooper.Post(() => Activity.Launch(launcher));
            started = true;
            Settle();
        }

        /// <summary>
        /// The app's process ends.
        /// </summary>
        public void Dispose()
        {
            MessagingCenter.Unsubscribe<Page, AlertArguments>(subscriber, "Xamarin.SendAlert");
            Android.OS.Process.KillProcess(Android.OS.Process.MyPid());
        }

        public bool Ended => started && Activity.Running.Count == 0;

        /// <summary>
        /// Runs the main thread until the screen has stayed the same for 0.8 s (at most 8 s).
        /// </summary>
        public void Settle()
        {
            var until = DateTime.UtcNow.AddSeconds(8);
            var quiet = DateTime.UtcNow.AddMilliseconds(800);
            string last = null;
            while (DateTime.UtcNow < until && DateTime.UtcNow < quiet)
            {
                Looper.MainLooper.RunOnce(TimeSpan.FromMilliseconds(50));
                Sync();
                string now = Render();
                // A running activity indicator means the app is still at work.
                if (now != last || now.Contains("(busy)")) { last = now; quiet = DateTime.UtcNow.AddMilliseconds(800); }
            }
        }

        public void Wait(double seconds)
        {
            var until = DateTime.UtcNow.AddSeconds(seconds);
            while (DateTime.UtcNow < until)
            {
                Looper.MainLooper.RunOnce(TimeSpan.FromMilliseconds(50));
                Sync();
            }
        }

        static Application App => (Activity.Running.LastOrDefault() as FormsAppCompatActivity)?.Application;

        /// <summary>
        /// The page the user sees: the top modal page, else the main page, through navigation and tabs.
        /// </summary>
        static IEnumerable<Page> PageChain()
        {
            var app = App;
            if (app?.MainPage == null) yield break;
            var modal = app.MainPage.Navigation.ModalStack;
            Page page = modal.Count > 0 ? modal[modal.Count - 1] : app.MainPage;
            while (page != null)
            {
                yield return page;
                if (page is NavigationPage) page = ((NavigationPage)page).CurrentPage;
                else if (page is TabbedPage) page = ((TabbedPage)page).CurrentPage;
                else page = null;
            }
        }

        /// <summary>
        /// Marks shown pages platform-enabled, and sends Appearing and Disappearing as the shown
        /// page changes.
        /// </summary>
        void Sync()
        {
            var chain = PageChain().ToList();
            // On a phone, each page's platform renderer sets IsPlatformEnabled. Here, every page
            // in the shown chain gets the flag on each pass, and pages that leave the chain keep
            // whatever value they had.
            foreach (var p in chain) ((IVisualElementController)p).IsPlatformEnabled = true;
            var leaf = chain.LastOrDefault();
            if (leaf == shown) return;
            var old = shown;
            shown = leaf;
            old?.SendDisappearing();
            leaf?.SendAppearing();
        }

        // ---------- the screen ----------

        public string Render()
        {
            var sb = new StringBuilder();
            if (!started) return "";
            if (Activity.Running.Count == 0) return "(the app has ended)\n";
            var dialog = Dialog.Showing.LastOrDefault();
            if (dialog != null)
            {
                sb.AppendLine("== dialog ==");
                foreach (var v in dialog.ContentView.Descendants())
                {
                    var name = ViewName(v);
                    if (v is Android.Widget.Button) sb.AppendLine($"[{((Android.Widget.Button)v).Text}]" + (name.Length > 0 ? $" ({name})" : ""));
                    else if (v is Android.Widget.TextView) sb.AppendLine((name.Length > 0 ? name + ": " : "") + Short(((Android.Widget.TextView)v).Text));
                }
            }
            else
            {
                var chain = PageChain().ToList();
                if (chain.Count == 0) sb.AppendLine("== " + Activity.Running.Last().GetType().Name + " (no window) ==");
                else
                {
                    sb.AppendLine("== " + string.Join(" > ", chain.Select(p => p.GetType().Name + (string.IsNullOrEmpty(p.Title) ? "" : " (" + p.Title + ")"))) + " ==");
                    foreach (var tabs in chain.OfType<TabbedPage>())
                        sb.AppendLine("tabs: " + string.Join(" ", tabs.Children.Select(c => c == tabs.CurrentPage ? "[*" + c.Title + "]" : "[" + c.Title + "]")));
                    var page = chain.Last() as ContentPage;
                    if (page != null) RenderView(page.Content, sb, "", Names(page));
                }
            }
            foreach (var a in alerts)
                sb.AppendLine($"** alert: {a.Title} | {Short(a.Message)} | " + (a.Accept != null ? $"[{a.Accept}] (yes) " : "") + $"[{a.Cancel}] ({(a.Accept != null ? "no" : "yes/no")})");
            return sb.ToString();
        }

        static string Short(string text)
        {
            if (text == null) return "";
            text = text.Replace("\r", "").Replace("\n", " / ");
            return text.Length > 160 ? text.Substring(0, 160) + $"… ({text.Length} chars)" : text;
        }

        static string ViewName(Android.Views.View v)
        {
            if (v.Id == 0) return "";
            var res = Activity.Running.Last().GetType().Assembly.GetTypes().First(t => t.Name == "Resource" && t.DeclaringType == null).GetNestedType("Id");
            return res.GetFields().FirstOrDefault(f => (int)f.GetValue(null) == v.Id)?.Name ?? "";
        }

        /// <summary>
        /// The x:Name (field name) of each element a page or view holds.
        /// </summary>
        static Dictionary<Element, string> Names(Element owner, Dictionary<Element, string> names = null)
        {
            names = names ?? new Dictionary<Element, string>();
            for (var t = owner.GetType(); t != null && t.Assembly != typeof(Element).Assembly; t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var e = f.GetValue(owner) as Element;
                    if (e != null && e != owner && !names.ContainsKey(e)) names[e] = f.Name;
                }
            return names;
        }

        static string N(Element e, Dictionary<Element, string> names)
        {
            string n;
            return names.TryGetValue(e, out n) ? " " + n : "";
        }

        void RenderView(View view, StringBuilder sb, string indent, Dictionary<Element, string> names)
        {
            if (view == null || !view.IsVisible) return;
            if (view is ContentView && view.GetType() != typeof(ContentView)) names = Names(view, names);
            switch (view)
            {
                case Label l: sb.AppendLine($"{indent}label{N(l, names)}: {Short(l.Text ?? l.FormattedText?.ToString())}"); break;
                case Entry e: sb.AppendLine($"{indent}entry{N(e, names)}: \"{(e.IsPassword && !string.IsNullOrEmpty(e.Text) ? new string('*', e.Text.Length) : e.Text)}\"" + (string.IsNullOrEmpty(e.Text) && e.Placeholder != null ? $" ({e.Placeholder})" : "")); break;
                case Button b: sb.AppendLine($"{indent}[{b.Text}]{N(b, names)}" + (b.IsEnabled ? "" : " (disabled)")); break;
                case Picker p:
                    var items = p.ItemsSource != null ? p.ItemsSource.Cast<object>().Select(o => o?.ToString()).ToList() : p.Items.ToList();
                    sb.AppendLine($"{indent}picker{N(p, names)}: " + string.Join(" ", items.Select((s, i) => i == p.SelectedIndex ? $"<{i}:{s}>" : $"{i}:{s}")));
                    break;
                case DatePicker d: sb.AppendLine($"{indent}date{N(d, names)}: {d.Date:yyyy-MM-dd}"); break;
                case TimePicker t: sb.AppendLine($"{indent}time{N(t, names)}: {t.Time.Hours:00}:{t.Time.Minutes:00}"); break;
                case Switch s: sb.AppendLine($"{indent}switch{N(s, names)}: {(s.IsToggled ? "on" : "off")}"); break;
                case CheckBox c: sb.AppendLine($"{indent}check{N(c, names)}: {(c.IsChecked ? "[x]" : "[ ]")}"); break;
                case ActivityIndicator a: if (a.IsRunning) sb.AppendLine($"{indent}(busy){N(a, names)}"); break;
                case Image i: sb.AppendLine($"{indent}image{N(i, names)}: {ImageText(i, names)}" + (i.GestureRecognizers.Any() ? " (tap)" : "")); break;
                case ListView lv: RenderList(lv, sb, indent, names); break;
                case TableView tv:
                    sb.AppendLine($"{indent}table{N(tv, names)}:");
                    foreach (var section in tv.Root)
                    {
                        sb.AppendLine($"{indent}  -- {section.Title} --");
                        foreach (var cell in section) RenderCell(cell, sb, indent + "  ", names);
                    }
                    break;
                case ScrollView sv: RenderView(sv.Content, sb, indent, names); break;
                case ContentView cv: RenderView(cv.Content, sb, indent, names); break;
                case Layout<View> layout:
                    var children = layout.Children.ToList();
                    for (int k = 0; k < children.Count; k++)
                    {
                        bool overlay = layout is AbsoluteLayout && k > 0;
                        if (overlay && children[k].IsVisible) sb.AppendLine($"{indent}-- overlay: {children[k].GetType().Name} --");
                        RenderView(children[k], sb, indent, names);
                    }
                    break;
            }
        }

        string ImageText(Image image, Dictionary<Element, string> names)
        {
            if (image.Source is FileImageSource) return ((FileImageSource)image.Source).File;
            var stream = image.Source as StreamImageSource;
            if (stream == null) return "(none)";
            string dir = Path.Combine(Path.GetTempPath(), "eltarel-screen");
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, (N(image, names).Trim() is string n && n.Length > 0 ? n : "image") + ".bmp");
            try
            {
                using (var s = stream.Stream(CancellationToken.None).Result)
                using (var f = File.Create(file))
                    s.CopyTo(f);
                return "stream written to " + file;
            }
            catch (Exception e)
            {
                return "stream that fails: " + (e.InnerException ?? e).Message;
            }
        }

        void RenderCell(Cell cell, StringBuilder sb, string indent, Dictionary<Element, string> names)
        {
            if (cell is ViewCell) RenderView(((ViewCell)cell).View, sb, indent, names);
            else if (cell is TextCell) sb.AppendLine($"{indent}{((TextCell)cell).Text} {((TextCell)cell).Detail}");
        }

        void RenderList(ListView lv, StringBuilder sb, string indent, Dictionary<Element, string> names)
        {
            sb.AppendLine($"{indent}list{N(lv, names)}:" + (lv.IsRefreshing ? " (refreshing)" : ""));
            var list = new List<KeyValuePair<object, Cell>>();
            rows[lv] = list;
            if (lv.ItemsSource == null) return;
            IEnumerable<object> groups = lv.IsGroupingEnabled ? lv.ItemsSource.Cast<object>() : new object[] { lv.ItemsSource };
            foreach (var group in groups)
            {
                if (lv.IsGroupingEnabled)
                {
                    var path = (lv.GroupDisplayBinding as Binding)?.Path;
                    sb.AppendLine($"{indent}  # {(path == null ? group : group.GetType().GetProperty(path)?.GetValue(group))}");
                }
                foreach (var item in (IEnumerable)group)
                {
                    var cell = lv.ItemTemplate != null ? (Cell)lv.ItemTemplate.CreateContent() : new TextCell { Text = item?.ToString() };
                    cell.BindingContext = item;
                    cell.Parent = lv;
                    list.Add(new KeyValuePair<object, Cell>(item, cell));
                    var line = new StringBuilder();
                    RenderCell(cell, line, "", names);
                    sb.AppendLine($"{indent}  {list.Count - 1}: " + string.Join(" | ", line.ToString().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim())));
                }
            }
        }

        // ---------- input ----------

        /// <summary>
        /// Every element on the shown page, the last-added first (overlays are on top).
        /// </summary>
        IEnumerable<KeyValuePair<Element, string>> Elements()
        {
            var page = PageChain().LastOrDefault() as ContentPage;
            if (page == null) yield break;
            var names = Names(page);
            foreach (var e in Walk(page.Content, names).Reverse()) yield return e;
        }

        IEnumerable<KeyValuePair<Element, string>> Walk(Element e, Dictionary<Element, string> names)
        {
            var v = e as VisualElement;
            if (e == null || (v != null && !v.IsVisible)) yield break;
            if (e is ContentView && e.GetType() != typeof(ContentView)) names = Names(e, names);
            string n;
            names.TryGetValue(e, out n);
            yield return new KeyValuePair<Element, string>(e, n);
            IEnumerable<Element> children = Enumerable.Empty<Element>();
            if (e is TableView) children = ((TableView)e).Root.SelectMany(s => s).OfType<ViewCell>().Select(c => c.View);
            else if (e is ListView && rows.ContainsKey((ListView)e)) children = rows[(ListView)e].Select(r => r.Value).OfType<ViewCell>().Select(c => c.View);
            else if (e is ScrollView) children = new[] { ((ScrollView)e).Content };
            else if (e is ContentView) children = new[] { ((ContentView)e).Content };
            else if (e is Layout<View>) children = ((Layout<View>)e).Children;
            foreach (var c in children)
                foreach (var x in Walk(c, names)) yield return x;
        }

        T Find<T>(string name) where T : Element
        {
            // An unnamed element is found through the named layout that holds it.
            var e = Elements().FirstOrDefault(x => x.Value == name && x.Key is T).Key as T
                ?? Elements().Where(x => x.Value == name).SelectMany(x => Walk(x.Key, new Dictionary<Element, string>())).Select(x => x.Key).OfType<T>().FirstOrDefault();
            if (e == null) throw new ArgumentException("no " + typeof(T).Name + " named " + name + " on the screen");
            return e;
        }

        /// <summary>
        /// Presses a button, a tab, a list row or a view with a tap gesture, by its text or name:
        /// the one on top, or the index-th (from 0, in the screen's order) of those that match.
        /// </summary>
        public void Tap(string what, int? index = null)
        {
            var tabs = PageChain().OfType<TabbedPage>().LastOrDefault();
            var tab = tabs?.Children.FirstOrDefault(c => c.Title == what);
            if (tab != null && index == null) { tabs.CurrentPage = tab; return; }
            var presses = new List<Action>();
            foreach (var kv in Elements().Reverse())
            {
                var e = kv.Key;
                var tap = (e as View)?.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault();
                if (e is Button && (((Button)e).Text == what || kv.Value == what) && ((Button)e).IsEnabled) presses.Add(((IButtonController)e).SendClicked);
                else if (tap != null && (kv.Value == what || (e as Label)?.Text == what)) presses.Add(() => tap.SendTapped((View)e));
            }
            // Elements on top come last on the screen; rows are taken from the first.
            var press = index == null ? presses.LastOrDefault() : presses.ElementAtOrDefault(index.Value);
            if (presses.Count == 0)
            {
                foreach (var list in rows.Keys.ToList())
                {
                    var items = rows[list];
                    for (int k = 0; k < items.Count; k++)
                    {
                        var row = k;
                        var texts = Walk(((ViewCell)items[k].Value).View, new Dictionary<Element, string>()).Select(x => (x.Key as Label)?.Text).Where(t => t != null);
                        if (texts.Any(t => t.Contains(what)) && list.IsVisible && Elements().Any(x => x.Key == list))
                            presses.Add(() => list.NotifyRowTapped(row, items[row].Value));
                    }
                }
                press = presses.ElementAtOrDefault(index ?? 0);
            }
            if (press == null) throw new ArgumentException("nothing to tap named " + what + (index == null ? "" : " " + index));
            press();
        }

        /// <summary>
        /// Entering text here differs from typing on a phone: a keyboard changes Text once per key,
        /// so TextChanged fires for each character, but this sets the whole text in one change
        /// between a focus and an unfocus. It also never sends Completed.
        /// </summary>
        public void Type(string name, string text)
        {
            var entry = Find<Entry>(name);
            var key = (BindablePropertyKey)typeof(VisualElement).GetField("IsFocusedPropertyKey", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).GetValue(null);
            entry.SetValue(key, true);
            entry.Text = text;
            entry.SetValue(key, false);
        }

        public void Pick(string name, int index) { Find<Picker>(name).SelectedIndex = index; }
        public void Date(string name, DateTime date) { Find<DatePicker>(name).Date = date; }
        public void Time(string name, TimeSpan time) { Find<TimePicker>(name).Time = time; }
        public void Check(string name) { var c = Find<CheckBox>(name); c.IsChecked = !c.IsChecked; }
        public void Toggle(string name) { var s = Find<Switch>(name); s.IsToggled = !s.IsToggled; }
        public void Refresh(string name) { Find<ListView>(name).BeginRefresh(); }

        /// <summary>
        /// Answers the open alert: yes accepts, no cancels.
        /// </summary>
        public void Answer(bool yes)
        {
            if (alerts.Count == 0) throw new ArgumentException("no alert is open");
            var alert = alerts[0];
            alerts.RemoveAt(0);
            alert.SetResult(yes && alert.Accept != null);
        }

        /// <summary>
        /// Presses a dialog's button (Android dialog views) by text or id name.
        /// </summary>
        bool TapDialog(string what)
        {
            var dialog = Dialog.Showing.LastOrDefault();
            if (dialog == null) return false;
            var button = dialog.ContentView.Descendants().OfType<Android.Widget.Button>().FirstOrDefault(b => b.Text == what || ViewName(b) == what);
            if (button == null) throw new ArgumentException("no button " + what + " in the dialog");
            button.PerformClick();
            return true;
        }

        public void Back()
        {
            var app = App;
            var modal = app?.MainPage?.Navigation.ModalStack;
            if (modal != null && modal.Count > 0)
            {
                if (!modal[modal.Count - 1].SendBackButtonPressed()) app.MainPage.Navigation.PopModalAsync();
            }
            else if (app?.MainPage == null || !app.MainPage.SendBackButtonPressed())
            {
                Activity.Running.LastOrDefault()?.Finish();
            }
        }

        /// <summary>
        /// Shakes the phone (samples 300 ms apart, swinging 30 m/s² on x), then holds it still.
        /// </summary>
        public void Shake()
        {
            // On a phone the accelerometer reports many times a second, but here the app gets only
            // eight readings, one every 0.3 s, with y always 0 and z always 9.8.
            var sensors = (Android.Hardware.SensorManager)Android.App.Application.Context.GetSystemService(Android.Content.Context.SensorService);
            for (int k = 0; k < 8; k++)
            {
                float x = k < 6 ? (k % 2 == 0 ? 15 : -15) : -15;
                sensors.Report(x, 0, 9.8f);
                Wait(0.3);
            }
        }

        public void Sleep() { Activity.Running.LastOrDefault()?.Pause(); }
        public void Resume() { Activity.Running.LastOrDefault()?.Resume(); }

        /// <summary>
        /// Carries out one typed command; false for quit.
        /// </summary>
        public bool Command(string line)
        {
            var parts = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0) return true;
            string rest = line.Trim().Substring(parts[0].Length).Trim();
            switch (parts[0])
            {
                case "quit": return false;
                case "show": break;
                case "tap":
                    int index;
                    int space = rest.LastIndexOf(' ');
                    if (space > 0 && int.TryParse(rest.Substring(space + 1), out index)) Tap(rest.Substring(0, space), index);
                    else if (!TapDialog(rest)) Tap(rest);
                    break;
                case "type": Type(parts[1], parts.Length > 2 ? parts[2] : ""); break;
                case "pick": Pick(parts[1], int.Parse(parts[2])); break;
                case "date": Date(parts[1], DateTime.ParseExact(parts[2], "yyyy-MM-dd", null)); break;
                case "time": Time(parts[1], TimeSpan.ParseExact(parts[2], "hh\\:mm", null)); break;
                case "check": Check(rest); break;
                case "toggle": Toggle(rest); break;
                case "refresh": Refresh(rest); break;
                case "yes": Answer(true); break;
                case "no": Answer(false); break;
                case "back": Back(); break;
                case "shake": Shake(); break;
                case "sleep": Sleep(); break;
                case "resume": Resume(); break;
                case "wait": Wait(double.Parse(rest, System.Globalization.CultureInfo.InvariantCulture)); break;
                default: throw new ArgumentException("unknown command " + parts[0]);
            }
            Settle();
            return true;
        }
    }
}
