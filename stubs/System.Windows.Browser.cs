// Stand-in for the web page around the application (System.Windows.Browser), which is not here: a
// script given to the page goes to standard error, where the page's error console would show it.
namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new HtmlWindow();
    }

    public class HtmlWindow
    {
        public object Eval(string code)
        {
            Console.Error.WriteLine(code);
            return null;
        }
    }
}
