// Stand-in for the Silverlight runtime and its browser plug-in, a host program: a plain one that draws nothing.
// Only what the client project calls, and Start/Stop, the plug-in's own side.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Interop;
using System.Windows.Markup;
using System.Windows.Threading;
using System.Xml.Linq;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/winfx/2006/xaml/presentation", "System.Windows.Controls")]
[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls")]

namespace System.Windows
{
    public class Application
    {
        public Application()
        {
            Current = this;
            this.Host = new SilverlightHost();
        }

        public event EventHandler<StartupEventArgs> Startup;

        public event EventHandler Exit;

        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public static Application Current { get; private set; }

        public SilverlightHost Host { get; private set; }

        public UIElement RootVisual { get; set; }

        // Reads the embedded XAML "/<assembly>;component/<name>" and makes its named elements, found by FindName.
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            // Only elements with an x:Name are created, by their default constructors, with none
            // of their attributes set and no tree built, unlike Silverlight, which builds the
            // whole element tree the XAML describes.
            string[] parts = resourceLocator.OriginalString.TrimStart('/').Split(new[] { ";component/" }, StringSplitOptions.None);
            XDocument xaml = XDocument.Load(Assembly.Load(parts[0]).GetManifestResourceStream(parts[1]));
            FrameworkElement root = component as FrameworkElement;
            foreach (XElement element in xaml.Root.Descendants())
            {
                XAttribute name = element.Attribute(XName.Get("Name", "http://schemas.microsoft.com/winfx/2006/xaml"));
                if (name != null && root != null)
                {
                    Type type = AppDomain.CurrentDomain.GetAssemblies()
                        .SelectMany(a => a.GetCustomAttributes<XmlnsDefinitionAttribute>()
                            .Where(d => d.XmlNamespace == element.Name.NamespaceName)
                            .Select(d => a.GetType(d.ClrNamespace + "." + element.Name.LocalName)))
                        .First(t => t != null);
                    root.Names[name.Value] = Activator.CreateInstance(type);
                }
            }
        }

        // The plug-in starts the application: Startup runs on the UI thread, the dispatcher's.
        public void Start()
        {
            Deployment.Current.Dispatcher.BeginInvoke(delegate
            {
                if (this.Startup != null)
                {
                    this.Startup(this, new StartupEventArgs());
                }
            });
        }

        public void Stop()
        {
            if (this.Exit != null)
            {
                this.Exit(this, EventArgs.Empty);
            }
        }

        internal bool HandleUnhandledException(Exception exception)
        {
            ApplicationUnhandledExceptionEventArgs args = new ApplicationUnhandledExceptionEventArgs(exception);
            if (this.UnhandledException != null)
            {
                this.UnhandledException(this, args);
            }
            return args.Handled;
        }
    }

    public sealed class StartupEventArgs : EventArgs
    {
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public ApplicationUnhandledExceptionEventArgs(Exception ex)
        {
            this.ExceptionObject = ex;
        }

        public Exception ExceptionObject { get; set; }

        public bool Handled { get; set; }
    }

    public class UIElement
    {
    }

    public class FrameworkElement : UIElement
    {
        internal readonly Dictionary<string, object> Names = new Dictionary<string, object>();

        public object FindName(string name)
        {
            object element;
            this.Names.TryGetValue(name, out element);
            return element;
        }
    }

    public sealed class Deployment
    {
        private static readonly Deployment current = new Deployment();
        private readonly Dispatcher dispatcher = new Dispatcher();

        public static Deployment Current
        {
            get { return current; }
        }

        public Dispatcher Dispatcher
        {
            get { return this.dispatcher; }
        }
    }
}

namespace System.Windows.Interop
{
    public sealed class SilverlightHost
    {
        // The address of the page that hosts the plug-in.
        public Uri Source { get; set; }
    }
}

namespace System.Windows.Threading
{
    // The UI thread: actions run one at a time, in order, as soon as none is running. An exception that escapes
    // one goes to the application's UnhandledException, as the plug-in hands it.
    public sealed class Dispatcher
    {
        private readonly Queue<Action> actions = new Queue<Action>();
        private bool running;

        /// <summary>
        /// When nothing is running, this runs the whole queue on the calling thread before
        /// returning, unlike Silverlight, whose BeginInvoke queues the action for the UI thread and
        /// returns at once.
        /// </summary>
        public void BeginInvoke(Action a)
        {
            this.actions.Enqueue(a);
            if (this.running)
            {
                return;
            }
            this.running = true;
            try
            {
                while (this.actions.Count > 0)
                {
                    try
                    {
                        this.actions.Dequeue()();
                    }
                    catch (Exception e)
                    {
                        if (Application.Current == null || !Application.Current.HandleUnhandledException(e))
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.running = false;
            }
        }
    }
}

namespace System.Windows.Controls
{
    public class UserControl : FrameworkElement
    {
    }

    public class Grid : FrameworkElement
    {
    }
}

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        private static readonly HtmlWindow window = new HtmlWindow();

        public static HtmlWindow Window
        {
            get { return window; }
        }
    }

    // The page: a script given to it is written to standard output.
    public sealed class HtmlWindow
    {
        /// <summary>
        /// The script is printed and null is returned, instead of the script being run in the page
        /// as in Silverlight.
        /// </summary>
        public object Eval(string code)
        {
            Console.WriteLine(code);
            return null;
        }
    }
}

namespace System.ComponentModel
{
    public interface IPagedCollectionView
    {
        int PageIndex { get; }

        int PageSize { get; set; }

        int TotalItemCount { get; }

        bool MoveToPage(int pageIndex);
    }
}
