using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Bertillon;
using Bertillon.Example;
using Bertillon.Views;
using Bravizo.Helpers;
using Bravizo.Kernel;
using Genius.Controls.TreeView;
using Xunit;

namespace CodifDBPrepare.Tests
{
    /// <summary>
    /// The example's host window over the test database, and what a user does with a view: pick a
    /// tree node, type a search, click a row's "Info" cell.
    /// </summary>
    public abstract class ViewsDb : CodifDb, IDisposable
    {
        protected const string ViewerUrl = "http://127.0.0.1:8080/";
        private readonly BertillonHost host = new BertillonHost(ViewerUrl);

        public new void Dispose()
        {
            host.Dispose();
            base.Dispose();
        }

        /// <summary>Inserts the row, with its key when one is given.</summary>
        protected T Add<T>(T row) where T : IDataEntity
        {
            row.RecordState = System.Data.DataRowState.Added;
            Assert.True(row.CommitRecord(cnx, row.Id != 0));
            return row;
        }

        protected ContentCommon Open(ClassificationType type) => Open(host => host.Open(type));

        protected T Open<T>(Func<BertillonHost, T> open) where T : Control
        {
            host.Show();
            var view = open(host);
            Pump();
            return view;
        }

        /// <summary>Runs the message loop until the condition holds (5 s at most), or for 100 ms.</summary>
        protected static void Pump(Func<bool> until = null)
        {
            var watch = Stopwatch.StartNew();
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            while (until != null ? !until() && watch.ElapsedMilliseconds < 5000 : watch.ElapsedMilliseconds < 100);
        }

        protected static T Get<T>(Control view, string name) where T : Control => (T)view.Controls.Find(name, true).Single();

        protected static TreeNode Pick(TreeNodeCollection nodes, string text)
        {
            var node = nodes.Cast<TreeNode>().Single(n => n.Text == text);
            node.TreeView.SelectedNode = node;
            Pump();
            return node;
        }

        protected static string[] Texts(TreeNodeCollection nodes) => nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();

        /// <summary>Types the text and waits past the search timer's 500 ms: the rows of the grid.</summary>
        protected static string[] Search(Control view, string text, Func<object, string> show = null)
        {
            Get<TextBox>(view, "TxtRecherche").Text = text;
            var watch = Stopwatch.StartNew();
            Pump(() => watch.ElapsedMilliseconds > 800);
            return Get<GeniusTreeView>(view, "GridResult").Nodes.GetNodes().Select(n => (show ?? (data => data.ToString()))(n.Data)).ToArray();
        }

        /// <summary>A mouse click in the "Info" cell (third column) of the grid's row.</summary>
        protected static void ClickInfo(GeniusTreeView grid, int row)
        {
            int x = grid.HeaderColonnes[0].Width + grid.HeaderColonnes[1].Width + grid.HeaderColonnes[2].Width / 2;
            int y = grid.HeaderHeight + grid.DefaultNodeHeight * row + grid.DefaultNodeHeight / 2;
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
            Pump();
        }

        /// <summary>Address the view's embedded browser was asked for (null: no browser yet).</summary>
        protected static string BrowserAddress(Control view) => Get<Panel>(view, "PnlCef").Controls.OfType<CEFWebBrowser>().SingleOrDefault()?.Address;
    }
}
