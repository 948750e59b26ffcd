// Stand-in for the Microsoft.Web.WebView2 package: its browser needs the Edge WebView2 runtime,
// which this platform lacks. It renders nothing; it keeps the request filters the program registers.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Microsoft.Web.WebView2.Core
{
    public enum CoreWebView2WebResourceContext { All }

    public class CoreWebView2
    {
        public List<string> Filters { get; } = new List<string>();

        public void AddWebResourceRequestedFilter(string uri, CoreWebView2WebResourceContext context)
        {
            Filters.Add(uri);
        }
    }
}

namespace Microsoft.Web.WebView2.WinForms
{
    public class WebView2 : Control
    {
        public Core.CoreWebView2 CoreWebView2 { get; } = new Core.CoreWebView2();
    }
}
