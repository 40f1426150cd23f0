// Stand-in for the commercial Genius.Controls tree grid: its nodes, drawing options, event
// arguments and delegates. Own code written from what the callers in 001, 002, 008 and 010 use.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Genius.Controls.TreeView
{
    /// <summary>
    /// Options de dessin. Only ShowGridLines changes the drawing here: the cell events are raised
    /// and the bound text drawn whatever the other flags (the callers paint through the events).
    /// </summary>
    [Flags]
    public enum DrawingOptions
    {
        DrawMainText = 1,
        DrawImage = 2,
        ShowGridLines = 4,
        DrawImageLocked = 32,
        OwnerDraw = 64,
    }

    public interface INode
    {
        object Data { get; }
        object Tag { get; set; }
        /// <summary>Hauteur de la ligne ; DefaultNodeHeight de la grille tant qu'elle n'est pas fixée.</summary>
        int Height { get; set; }
        /// <summary>Rang parmi les frères (-1 une fois supprimé).</summary>
        int Index { get; }
        bool IsSelected { get; }
        INode First { get; }
        INode NextSibling { get; }
        INode PrevSibling { get; }
        INode NextVisible { get; }
        INode PrevVisible { get; }
        NodeCollection Nodes { get; }
    }

    internal sealed class GeniusNode : INode
    {
        internal readonly GeniusTreeView Owner;
        internal readonly GeniusNode Parent;
        internal readonly List<GeniusNode> Children = new List<GeniusNode>();
        internal bool Expanded;
        private int height;

        internal GeniusNode(GeniusTreeView owner, GeniusNode parent, object data)
        {
            Owner = owner;
            Parent = parent;
            Data = data;
            Nodes = new NodeCollection(Children);
        }

        public object Data { get; }
        public object Tag { get; set; }
        public NodeCollection Nodes { get; }

        public int Height
        {
            get => height > 0 ? height : Owner.DefaultNodeHeight;
            set { height = value; Owner.Changed(); }
        }

        internal List<GeniusNode> Siblings => Parent != null ? Parent.Children : Owner.Roots;
        internal int Level => Parent == null ? 0 : Parent.Level + 1;
        public int Index => Siblings.IndexOf(this);
        public bool IsSelected => Owner.SelectedNode == this;
        public INode First => Children.Count > 0 ? Children[0] : null;

        public INode NextSibling
        {
            get
            {
                int i = Index;
                return i >= 0 && i + 1 < Siblings.Count ? Siblings[i + 1] : null;
            }
        }

        public INode PrevSibling
        {
            get
            {
                int i = Index;
                return i > 0 ? Siblings[i - 1] : null;
            }
        }

        public INode NextVisible
        {
            get
            {
                if (Expanded && Children.Count > 0)
                    return Children[0];
                for (var n = this; n != null; n = n.Parent)
                {
                    var next = n.NextSibling;
                    if (next != null)
                        return next;
                }
                return null;
            }
        }

        public INode PrevVisible
        {
            get
            {
                var p = (GeniusNode)PrevSibling;
                if (p == null)
                    return Parent;
                while (p.Expanded && p.Children.Count > 0)
                    p = p.Children[p.Children.Count - 1];
                return p;
            }
        }

        internal bool IsUnder(GeniusNode ancestor)
        {
            for (var n = this; n != null; n = n.Parent)
                if (n == ancestor)
                    return true;
            return false;
        }
    }

    public sealed class NodeCollection
    {
        private readonly List<GeniusNode> list;

        internal NodeCollection(List<GeniusNode> list) { this.list = list; }

        public int Count => list.Count;
        public INode this[int index] => list[index];
        public INode[] GetNodes() => list.ToArray();
    }

    /// <summary>Géométrie de la cellule (ou de la ligne) en cours de dessin.</summary>
    public class PaintNodeInfo
    {
        internal PaintNodeInfo(Graphics g, Rectangle nodeRect, Rectangle contentRect, Font font, int displayColumn)
        {
            graphics = g;
            NodeRect = nodeRect;
            ContentRect = contentRect;
            Font = font;
            DisplayColumn = displayColumn;
            DefaultDrawing = true;
        }

        public Graphics graphics { get; }
        /// <summary>La cellule, après le retrait de l'arbre dans la colonne principale.</summary>
        public Rectangle NodeRect { get; }
        /// <summary>NodeRect moins une marge de 2 px à gauche et à droite.</summary>
        public Rectangle ContentRect { get; }
        public Font Font { get; }
        /// <summary>False: the grid does not draw the cell text.</summary>
        public bool DefaultDrawing { get; set; }
        public int DisplayColumn { get; }
    }

    public class PaintNodeEventArgs : EventArgs
    {
        internal PaintNodeEventArgs(INode node, PaintNodeInfo info)
        {
            Node = node;
            Info = info;
        }

        public INode Node { get; }
        /// <summary>Colonne affichée ; -1 pour la ligne entière (OnBeforeNodePainting).</summary>
        public int DisplayColumn => Info.DisplayColumn;
        public PaintNodeInfo Info { get; }
    }

    public class NodeCellMouseEventArgs : EventArgs
    {
        internal NodeCellMouseEventArgs(int displayColumn, Point position)
        {
            DisplayColumn = displayColumn;
            Position = position;
        }

        /// <summary>-1 hors de toute colonne.</summary>
        public int DisplayColumn { get; }
        /// <summary>Position de la souris dans la grille.</summary>
        public Point Position { get; }
    }

    public class SelectedEventArgs : EventArgs
    {
        internal SelectedEventArgs(INode node) { Node = node; }

        public INode Node { get; }
    }

    public class NodeTextEventArgs : EventArgs
    {
        internal NodeTextEventArgs(INode node, int displayColumn, string text)
        {
            Node = node;
            DisplayColumn = displayColumn;
            Text = text;
        }

        public INode Node { get; }
        public int DisplayColumn { get; }
        /// <summary>Texte de la cellule ; à l'entrée, la valeur liée (BindingAuto) ou vide.</summary>
        public string Text { get; set; }
    }

    public delegate void OnPaintNodeDelegate(GeniusTreeView sender, PaintNodeEventArgs e);
    public delegate void OnNodeCellMouseDelegate(GeniusTreeView sender, NodeCellMouseEventArgs e);
    public delegate void OnSelectedDelegate(GeniusTreeView sender, SelectedEventArgs e);
    public delegate void OnNodeTextDelegate(GeniusTreeView sender, NodeTextEventArgs e);
}
