using System;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;

namespace Obsalin
{
    public static class Extensions
    {
        // The program's hidden strings stay hidden: this decodes nothing and returns the text as it is.
        public static string Ext_AESDecrypt_(this string text)
        {
            return text;
        }

        public static string DecryptRSA(this string text, string key)
        {
            var csp = new CspParameters { KeyContainerName = key };
            // Under Mono an empty container name gets a fresh key every time, so ask for the default one.
            if (string.IsNullOrEmpty(key)) csp.Flags = CspProviderFlags.UseDefaultKeyContainer;
            using (var rsa = new RSACryptoServiceProvider(csp))
            {
                return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(text), true));
            }
        }

        public static string GetBetween(this string text, string start, string end)
        {
            var from = text.IndexOf(start, StringComparison.Ordinal);
            if (from < 0) return "";
            from += start.Length;
            var to = text.IndexOf(end, from, StringComparison.Ordinal);
            return to < 0 ? "" : text.Substring(from, to - from);
        }

        public static string[] Split(this string text, string separator, StringSplitOptions options)
        {
            return text.Split(new[] { separator }, options);
        }

        public static void InitFilterUrl(this WebView2 browser, string[] urls, CoreWebView2WebResourceContext context)
        {
            foreach (var url in urls) browser.CoreWebView2.AddWebResourceRequestedFilter(url, context);
        }
    }
}
