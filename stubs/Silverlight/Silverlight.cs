// A stand-in for the Silverlight 2 plug-in, with only the members the album uses. It draws nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Xml.Linq;

namespace System.Windows
{
    public class DependencyProperty { }

    public class DependencyObject
    {
        public string Name;
        internal Dictionary<DependencyProperty, object> values = new();
        internal Dictionary<string, DependencyObject> names = new();

        public void SetValue(DependencyProperty p, object v) => values[p] = v;
        public object FindName(string name) => names.GetValueOrDefault(name);

        // Stands in for the code that the build generates from <ClassName>.xaml.
        public void InitializeComponent()
        {
            XNamespace x = "http://schemas.microsoft.com/winfx/2006/xaml";
            foreach (var e in XDocument.Load(AppContext.BaseDirectory + GetType().Name + ".xaml").Descendants())
                if (e.Attribute(x + "Name")?.Value is string n)
                {
                    var o = (DependencyObject)Activator.CreateInstance(GetType().Assembly.GetTypes().First(t => t.Name == e.Name.LocalName));
                    o.Name = n;
                    names[n] = o;
                    GetType().GetField(n, BindingFlags.Instance | BindingFlags.NonPublic)?.SetValue(this, o);
                }
        }
    }

    /// <summary>
    /// Only Visible exists here; Silverlight's Visibility also has Collapsed.
    /// </summary>
    public enum Visibility { Visible }

    public class UIElement : DependencyObject
    {
        public double Opacity = 1;
        public Visibility Visibility;
        public event MouseEventHandler MouseEnter, MouseLeave;
        public event MouseButtonEventHandler MouseLeftButtonDown;

        internal void Raise(string how)
        {
            var e = new MouseButtonEventArgs();
            if (how == "enter") MouseEnter?.Invoke(this, e);
            if (how == "leave") MouseLeave?.Invoke(this, e);
            if (how == "click") MouseLeftButtonDown?.Invoke(this, e);
        }
    }

    public class StartupEventArgs : EventArgs { }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public Exception ExceptionObject;
        public bool Handled;
    }

    public class Dispatcher
    {
        internal Queue<Action> queue = new();
        /// <summary>
        /// Only queues the action for Main to run after each input line; Silverlight's BeginInvoke
        /// runs it on the UI thread and returns a DispatcherOperation.
        /// </summary>
        public void BeginInvoke(Action a) => queue.Enqueue(a);
    }

    public class Deployment
    {
        public static Deployment Current = new();
        public Dispatcher Dispatcher = new();
    }

    public class Application : DependencyObject
    {
        public UIElement RootVisual;
        public event EventHandler<StartupEventArgs> Startup;
        public event EventHandler Exit;
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        // The plug-in: starts the app, then raises the mouse events that standard input names.
        static void Main()
        {
            var app = new SLAlbum.App();
            app.Startup?.Invoke(app, new StartupEventArgs());
            for (var line = ""; line != null; line = Console.ReadLine())
            {
                try
                {
                    var w = line.Split(' ');
                    if (line != "") ((UIElement)app.RootVisual.FindName(w[1])).Raise(w[0]);
                }
                catch (Exception ex)
                {
                    app.UnhandledException?.Invoke(app, new ApplicationUnhandledExceptionEventArgs { ExceptionObject = ex });
                }
                while (Deployment.Current.Dispatcher.queue.TryDequeue(out var work)) work();
                foreach (var (n, o) in app.RootVisual.names)
                    if (o is UIElement u)
                        Console.WriteLine($"{n} Opacity={u.Opacity} Visibility={u.Visibility} ZIndex={u.values.GetValueOrDefault(Canvas.ZIndexProperty) ?? 0} {(u as TextBlock)?.Text}{(u as Image)?.Source}");
            }
            app.Exit?.Invoke(app, EventArgs.Empty);
        }
    }
}

namespace System.Windows.Controls
{
    public class UserControl : UIElement { }
    public class Canvas : UIElement { public static readonly DependencyProperty ZIndexProperty = new(); }
    public class Image : UIElement { public BitmapImage Source; }
    public class TextBlock : UIElement { public string Text; }
}

namespace System.Windows.Input
{
    public class MouseEventArgs : EventArgs { }
    public class MouseButtonEventArgs : MouseEventArgs { }
    public delegate void MouseEventHandler(object sender, MouseEventArgs e);
    public delegate void MouseButtonEventHandler(object sender, MouseButtonEventArgs e);
}

namespace System.Windows.Media.Imaging
{
    public class BitmapImage(Uri uri) { public override string ToString() => uri.ToString(); }
}

namespace System.Windows.Media.Animation
{
    /// <summary>
    /// Begin only writes the storyboard's name, unlike Silverlight, which starts the animation.
    /// </summary>
    public class Storyboard : DependencyObject { public void Begin() => Console.WriteLine(Name); }
}

namespace System.Windows.Browser
{
    /// <summary>
    /// Eval only writes the script out and returns nothing, unlike Silverlight, which runs it in
    /// the browser and returns its result.
    /// </summary>
    public class HtmlWindow { public void Eval(string script) => Console.WriteLine(script); }
    public static class HtmlPage { public static HtmlWindow Window = new(); }
}

namespace System.Windows.Ink { }
