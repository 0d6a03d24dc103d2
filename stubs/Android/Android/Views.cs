// Stand-in for Mono.Android's views and widgets: LayoutInflater builds the views of a layout file
// of the app's Resources/layout, with the ids of the app's Resource.Id.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Util;
using Android.Widget;

namespace Android.Views
{
    public class View : Java.Lang.Object
    {
        public int Id { get; set; }
        public List<View> Children { get; } = new List<View>();

        public View FindViewById(int id)
        {
            if (Id == id) return this;
            return Children.Select(c => c.FindViewById(id)).FirstOrDefault(v => v != null);
        }

        /// <summary>
        /// This view and every view inside it, in layout order.
        /// </summary>
        public IEnumerable<View> Descendants()
        {
            yield return this;
            foreach (var v in Children.SelectMany(c => c.Descendants())) yield return v;
        }
    }

    public class ViewGroup : View
    {
    }

    public class WindowManagerLayoutParams : Java.Lang.Object
    {
        public int Width { get; set; }
        public int Height { get; set; }
    }

    public class Window : Java.Lang.Object
    {
        public WindowManagerLayoutParams Attributes { get; set; } = new WindowManagerLayoutParams();
        /// <summary>
        /// The body is empty in this stub, so the window background never changes, unlike Android,
        /// which sets it from the resource.
        /// </summary>
        public void SetBackgroundDrawableResource(int resId) { }
    }

    public class Display : Java.Lang.Object
    {
        /// <summary>
        /// Always fills in 1080 by 1920 pixels in this stub, whereas Android reports the real
        /// display's size.
        /// </summary>
        public void GetMetrics(DisplayMetrics outMetrics)
        {
            outMetrics.WidthPixels = 1080;
            outMetrics.HeightPixels = 1920;
        }
    }

    public interface IWindowManager
    {
        Display DefaultDisplay { get; }
    }

    class WindowManagerImpl : IWindowManager
    {
        public Display DefaultDisplay { get; } = new Display();
    }

    public class LayoutInflater : Java.Lang.Object
    {
        static readonly XNamespace android = "http://schemas.android.com/apk/res/android";
        readonly Context context;

        LayoutInflater(Context context) { this.context = context; }

        public static LayoutInflater From(Context context) { return new LayoutInflater(context); }

        /// <summary>
        /// The app's Resource class (the one beside the context's type).
        /// </summary>
        Type ResourceClass(string kind)
        {
            var asm = context.GetType().Assembly;
            return asm.GetTypes().First(t => t.Name == "Resource" && t.DeclaringType == null).GetNestedType(kind);
        }

        public View Inflate(int resource, ViewGroup root)
        {
            // The root is ignored in this stub and the inflated view is returned on its own,
            // whereas Android attaches the view to a non-null root and returns the root.
            var field = ResourceClass("Layout").GetFields().First(f => (int)f.GetValue(null) == resource);
            var doc = XDocument.Load(Path.Combine(Context.AppDirectory, "Resources", "layout", field.Name + ".xml"));
            return Build(doc.Root);
        }

        View Build(XElement element)
        {
            View view;
            switch (element.Name.LocalName)
            {
                case "Button": view = new Button(); break;
                case "TextView": view = new TextView(); break;
                // Any tag other than Button or TextView becomes a plain ViewGroup in this stub,
                // whereas Android creates the class that the tag names.
                default: view = new ViewGroup(); break;
            }
            var id = (string)element.Attribute(android + "id");
            if (id != null)
                view.Id = (int)ResourceClass("Id").GetField(id.Substring(id.IndexOf('/') + 1)).GetValue(null);
            var text = view as TextView;
            if (text != null) text.Text = (string)element.Attribute(android + "text");
            foreach (var child in element.Elements()) view.Children.Add(Build(child));
            return view;
        }
    }
}

namespace Android.Widget
{
    public class TextView : Android.Views.View
    {
        public string Text { get; set; }
    }

    public class Button : TextView
    {
        public event EventHandler Click;

        public void PerformClick() { Click?.Invoke(this, EventArgs.Empty); }
    }
}

namespace Android.Util
{
    public class DisplayMetrics : Java.Lang.Object
    {
        public int WidthPixels { get; set; }
        public int HeightPixels { get; set; }
    }
}
