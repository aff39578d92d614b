// Stand-in for the Silverlight runtime (System.Windows): the members that the application calls,
// with its XAML read by Portable.Xaml and a dispatcher queue that the host runs in order.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Threading;
using Portable.Xaml;
using Portable.Xaml.Markup;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/winfx/2006/xaml/presentation", "System.Windows")]
[assembly: XmlnsDefinition("http://schemas.microsoft.com/winfx/2006/xaml/presentation", "System.Windows.Controls")]

namespace System.Windows
{
    public class Application
    {
        FrameworkElement rootVisual;

        public Application()
        {
            Current = this;
        }

        public static Application Current { get; private set; }

        public object Resources { get; set; }

        public event EventHandler<StartupEventArgs> Startup;

        public event EventHandler Exit;

        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        // Once set, the root and each element under it are loaded through the dispatcher.
        public FrameworkElement RootVisual
        {
            get { return rootVisual; }
            set
            {
                rootVisual = value;
                Deployment.Current.Dispatcher.BeginInvoke(value.OnLoaded);
            }
        }

        // Reads the XAML embedded under the uri's file name into the component.
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            Assembly assembly = component.GetType().Assembly;
            Stream stream = assembly.GetManifestResourceStream(Path.GetFileName(resourceLocator.OriginalString));
            XamlXmlReader reader = new XamlXmlReader(stream, XamlContext.Instance, new XamlXmlReaderSettings { LocalAssembly = assembly });
            XamlServices.Transform(reader, new XamlObjectWriter(XamlContext.Instance, new XamlObjectWriterSettings { RootObjectInstance = component, ExternalNameScope = component as INameScope, RegisterNamesOnExternalNamescope = true }));
        }

        internal void OnStartup()
        {
            Startup?.Invoke(this, new StartupEventArgs());
        }

        internal void OnExit()
        {
            Exit?.Invoke(this, EventArgs.Empty);
        }

        internal bool OnUnhandledException(Exception exception)
        {
            ApplicationUnhandledExceptionEventArgs args = new ApplicationUnhandledExceptionEventArgs { ExceptionObject = exception };
            UnhandledException?.Invoke(this, args);
            return args.Handled;
        }
    }

    public class StartupEventArgs
    {
    }

    public class ApplicationUnhandledExceptionEventArgs
    {
        public Exception ExceptionObject { get; set; }

        public bool Handled { get; set; }
    }

    public class RoutedEventArgs
    {
    }

    public class Deployment
    {
        public static Deployment Current { get; } = new Deployment();

        public Dispatcher Dispatcher { get; } = new Dispatcher();
    }

    public class FrameworkElement : INameScope
    {
        readonly Dictionary<string, object> names = new Dictionary<string, object>();

        public object DataContext { get; set; }

        public event EventHandler<RoutedEventArgs> Loaded;

        public object FindName(string name)
        {
            object element;
            names.TryGetValue(name, out element);
            return element;
        }

        public void RegisterName(string name, object scopedElement)
        {
            names[name] = scopedElement;
        }

        public void UnregisterName(string name)
        {
            names.Remove(name);
        }

        // Raises Loaded on this element, then on each element under it.
        internal virtual void OnLoaded()
        {
            Loaded?.Invoke(this, new RoutedEventArgs());
        }
    }

    // Keeps its content as XAML nodes, built anew at each LoadContent.
    [ContentProperty("Template")]
    public class DataTemplate
    {
        [XamlDeferLoad(typeof(TemplateLoader), typeof(FrameworkElement))]
        public XamlNodeList Template { get; set; }

        public object LoadContent()
        {
            return XamlServices.Load(Template.GetReader());
        }
    }

    class TemplateLoader : XamlDeferringLoader
    {
        public override object Load(XamlReader xamlReader, IServiceProvider serviceProvider)
        {
            XamlNodeList nodes = new XamlNodeList(xamlReader.SchemaContext);
            XamlServices.Transform(xamlReader, nodes.Writer);
            return nodes;
        }

        public override XamlReader Save(object value, IServiceProvider serviceProvider)
        {
            return ((XamlNodeList)value).GetReader();
        }
    }

    // Answers every assembly= of the XAML with this one, which holds the stand-ins.
    class XamlContext : XamlSchemaContext
    {
        public static readonly XamlContext Instance = new XamlContext();

        protected override Assembly OnAssemblyResolve(string assemblyName)
        {
            return typeof(XamlContext).Assembly;
        }
    }
}

namespace System.Windows.Threading
{
    public class Dispatcher
    {
        readonly Queue<Action> work = new Queue<Action>();

        public void BeginInvoke(Action action)
        {
            work.Enqueue(action);
        }

        // Runs the queued work in order; an exception that escapes it goes to UnhandledException,
        // and ends the program unless marked handled.
        public void Run()
        {
            while (work.Count > 0)
            {
                try
                {
                    work.Dequeue()();
                }
                catch (Exception exception) when (Application.Current.OnUnhandledException(exception))
                {
                }
            }
        }
    }
}

namespace System.Windows.Documents
{
}

namespace System.Windows.Ink
{
}

namespace System.Windows.Media.Animation
{
}
