// Stand-in for the Silverlight plug-in that hosts the application: it creates the entry type, App,
// runs its start-up and the dispatcher's queue, prints the root visual as the screen would show it
// and raises Exit.
using System;
using System.Windows;

namespace DemoGridHeader
{
    public static class Host
    {
        public static App Start()
        {
            App app = new App();
            Deployment.Current.Dispatcher.BeginInvoke(app.OnStartup);
            Deployment.Current.Dispatcher.Run();
            return app;
        }

        static void Main()
        {
            App app = Start();
            Console.WriteLine(app.RootVisual);
            app.OnExit();
        }
    }
}
