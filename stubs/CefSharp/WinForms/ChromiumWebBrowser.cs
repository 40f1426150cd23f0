// Stand-in for CefSharp.WinForms.ChromiumWebBrowser (the Chromium browser control): a plain control
// that shows the page it is given without rendering it. The title and the address go in a label;
// a page it can read (data: and file: URLs) is shown as text in a read-only TextBox, with its links
// in a LinkLabel; other pages (http...) are not fetched: only their address shows. Every navigation
// (LoadUrl, a link clicked, Back/Forward) goes through the RequestHandler first, as Chromium does:
// OnBeforeBrowse may cancel it, then the resource request handler's OnBeforeResourceLoad.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace CefSharp.WinForms
{
    public class ChromiumWebBrowser : Control, IWebBrowser
    {
        private readonly Label title = new Label { Dock = DockStyle.Top, Height = 40, AutoEllipsis = true };
        private readonly TextBox page = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };
        private readonly LinkLabel links = new LinkLabel { Dock = DockStyle.Bottom, Height = 40 };
        private readonly List<string> history = new List<string>();
        private int current = -1;

        public ChromiumWebBrowser()
        {
            Controls.Add(page);
            Controls.Add(links);
            Controls.Add(title);
            links.LinkClicked += (s, e) => Navigate((string)e.Link.LinkData, TransitionType.LinkClicked, -1);
        }

        public IRequestHandler RequestHandler { get; set; }
        public string Address => current < 0 ? null : history[current];
        public string Title { get; private set; }
        /// <summary>Text of the page shown (empty when it was not read).</summary>
        public string PageText => page.Text;

        public void LoadUrl(string url) => Navigate(url, TransitionType.Explicit, -1);
        public void Back() { if (current > 0) Navigate(history[current - 1], TransitionType.Explicit | TransitionType.ForwardBack, current - 1); }
        public void Forward() { if (current + 1 < history.Count) Navigate(history[current + 1], TransitionType.Explicit | TransitionType.ForwardBack, current + 1); }

        private void Navigate(string url, TransitionType type, int historyIndex)
        {
            var request = new Request { Url = url, TransitionType = type };
            if (RequestHandler != null)
            {
                // This stub passes null for browser and frame, and later null for the resource
                // callback. CefSharp instead gives the handler its IBrowser, IFrame and an
                // IRequestCallback, and calls it on a CEF thread rather than on the UI thread.
                if (RequestHandler.OnBeforeBrowse(this, null, null, request, type == TransitionType.LinkClicked, false))
                    return;
                bool disableDefaultHandling = false;
                var resources = RequestHandler.GetResourceRequestHandler(this, null, null, request, true, false, Address, ref disableDefaultHandling);
                if (resources != null && resources.OnBeforeResourceLoad(this, null, null, request, null) == CefReturnValue.Cancel)
                    return;
            }
            if (historyIndex < 0)
            {
                history.RemoveRange(current + 1, history.Count - current - 1);
                history.Add(url);
                historyIndex = history.Count - 1;
            }
            current = historyIndex;
            Show(url, Read(url));
        }

        private static string Read(string url)
        {
            if (url.StartsWith("data:"))
            {
                int comma = url.IndexOf(',');
                string data = url.Substring(comma + 1);
                return url.Substring(0, comma).EndsWith(";base64") ? Encoding.UTF8.GetString(Convert.FromBase64String(data)) : Uri.UnescapeDataString(data);
            }
            if (url.StartsWith("file:") && File.Exists(new Uri(url).LocalPath))
                return File.ReadAllText(new Uri(url).LocalPath);
            return null;
        }

        private void Show(string url, string html)
        {
            var match = html == null ? null : Regex.Match(html, "<title>(.*?)</title>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            Title = match != null && match.Success ? WebUtility.HtmlDecode(match.Groups[1].Value.Trim()) : null;
            title.Text = (Title == null ? "" : Title + Environment.NewLine) + (url.StartsWith("data:") ? "" : url);

            string text = html ?? "";
            text = Regex.Replace(text, "<(head|script|style)[^>]*>.*?</\\1>", "", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            text = Regex.Replace(text, "<br\\s*/?>|</(p|div|li|h\\d|tr)>", "\n", RegexOptions.IgnoreCase);
            text = WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]*>", ""));
            page.Text = Regex.Replace(text.Trim(), "\\s*\n\\s*", Environment.NewLine);

            var targets = new List<string>();
            foreach (Match href in Regex.Matches(html ?? "", "href\\s*=\\s*[\"']([^\"']+)[\"']", RegexOptions.IgnoreCase))
            {
                string target = href.Groups[1].Value;
                if (!Uri.TryCreate(target, UriKind.Absolute, out _) && Uri.TryCreate(url, UriKind.Absolute, out var baseUri)
                    && Uri.TryCreate(baseUri, target, out var absolute))
                    target = absolute.ToString();
                targets.Add(target);
            }
            links.Text = string.Join("  ", targets);
            links.Links.Clear();
            int start = 0;
            foreach (string target in targets)
            {
                links.Links.Add(start, target.Length, target);
                start += target.Length + 2;
            }
        }

        private class Request : IRequest
        {
            public string Url { get; set; }
            public TransitionType TransitionType { get; set; }
        }
    }
}
