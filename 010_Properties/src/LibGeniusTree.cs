using Genius.Controls.TreeView;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Text;
using RallaLin.UI;

internal static class LibGeniusTree
{
    #region GRID

    public static void GenerateGrid(this GeniusTreeView grid, List<TreeViewColumn> columns, TreeViewProperties properties = null)
    {
        BuildGrid(grid, columns, properties);
    }

    /// <summary>
    /// Replaces all existing header columns, then applies fonts, colours and the DPI-scaled
    /// heights.
    /// </summary>
    public static void BuildGrid(GeniusTreeView grid, List<TreeViewColumn> columns, TreeViewProperties properties = null)
    {
        if (properties == null)
            properties = new TreeViewProperties();

        grid.HeaderColonnes.Clear();

        // Column order in the list becomes the header order.
        columns.ForEach(c =>
        {
            // The column is disposed when the using block ends, right after Add, so the grid keeps
            // a disposed object; any change here should keep that in mind.
            using (var titlecolumn = new GeniusTreeViewColonne())
            {
                titlecolumn.Text = c.Text;
                titlecolumn.Width = c.Width;
                titlecolumn.Key = c.Key;
                titlecolumn.Visible = c.Visible;
                titlecolumn.Alignment = c.Alignment;
                titlecolumn.ContentAlignment = c.ContentAlignment;
                titlecolumn.AllowEdit = c.AllowEdit;

                grid.HeaderColonnes.Add(titlecolumn);
            }
        });

        // This pass overwrites each column's header Alignment with properties.Alignment, replacing
        // the per-column value copied above.
        foreach (GeniusTreeViewColonne item in grid.Header.Colonnes)
        {
            item.Font = new Font(grid.Font.Name, properties.EmSize, properties.FontStyle);
            item.FontColonne = new Font(grid.Font.Name, properties.EmSize, FontStyle.Regular);
            item.ForeTextColor = properties.ForeTextColor;
            item.ForeColor = properties.ForeColor;
            item.Alignment = properties.Alignment;
        }

        // The properties height is applied first so the DPI scaling below includes it.
        if (properties.DefaultNodeHeight > 0)
            grid.DefaultNodeHeight = properties.DefaultNodeHeight;

        // At 96 DPI the ratio is 1, so scaling is skipped; at any other DPI both heights are
        // rescaled once per call, which means a second call on the same grid scales them again.
        if (JalladexExt.ratioDPI != 1)
        {
            grid.DefaultNodeHeight = JalladexExt.MakeRatioDPI(grid.DefaultNodeHeight);
            grid.HeaderHeight = JalladexExt.MakeRatioDPI(grid.HeaderHeight);
        }
    }

    // Ajoute une collection d'objets dans le grid
    public static void FillGrid<T>(this GeniusTreeView grid, List<T> items) where T : class
    {
        // BeginUpdate and EndUpdate stop the grid from repainting once per added row; if an Add
        // throws, EndUpdate is not reached.
        grid.BeginUpdate();
        grid.Clear();
        foreach (var item in items)
        {
            // A null parent adds each item as a top-level row.
            grid.Add(null, item);
        }
        grid.EndUpdate();
    }

    #endregion

    /// <summary>
    /// Evenement pour peupler les contrôles TreeView.
    /// </summary>
    /// <typeparam name="TItem">Object personnalisé pour utiliser le TreeView</typeparam>
    /// <param name="grid">Le TreeView</param>
    /// <param name="e">Arguments de donnée en cours</param>
    /// <param name="columnMappings">
    /// Dictionnaire des correspondances colonne/valeur
    /// - Clé (<see cref="string"/>) :  Le nom de la colonne via la propriété <see cref="GeniusTreeViewColonne.Key"/>
    /// - Valeur (<see cref="Func{TResult}"/>) : Une fonction que prendre l'objet TItem et retourne une valeur <see cref="string"/>
    /// </param>
    public static void GridItem_OnGetNodeText<TItem>(GeniusTreeView grid, NodeTextEventArgs e, Dictionary<string, Func<TItem, string>> columnMappings)
    {
        // Leaves e.Text unchanged when there is no data or no columns, and also when the data is
        // not a TItem.
        if (e.Node?.Data == null || grid?.HeaderColonnes == null || !grid.HeaderColonnes.Any()) return;

        // Caster l'objet en type TItem
        if (!(e.Node.Data is TItem entity)) return;

        // Récupérer la colonne via la propriété Key
        var column = grid.HeaderColonnes[e.DisplayColumn].Key;

        // Rechercher le mappage correspondant à la colonne
        if (columnMappings.TryGetValue(column, out var propertyFunc))
        {
            // Appeler la fonction de mappage pour obtenir la valeur de la propriété
            e.Text = propertyFunc(entity);
        }
        else
        {
            // Si aucune correspondance n'est trouvée, retourner une chaîne vide
            e.Text = string.Empty;
        }
    }

    /// <summary>
    /// A null items returns before BeginUpdate, so the update calls stay paired.
    /// </summary>
    public static void AddRange(this GeniusTreeView grid, INode parent, IEnumerable items, Boolean clearBefore = false)
    {
        if (items == null) return;
        grid.BeginUpdate();
        if (clearBefore)
        {
            // A null parent clears the whole grid; otherwise only that parent's children are
            // removed.
            if (parent == null)
                grid.Clear();
            else
                grid.ClearChilds(parent);
        }
        foreach (var item in items)
        {
            grid.Add(parent, item);
        }
        grid.EndUpdate();
    }

    /// <summary>
    /// Removes the children one at a time; NextSibling is read before Delete because the deleted
    /// node cannot be used to move on afterwards.
    /// </summary>
    public static void ClearChilds(this GeniusTreeView grid, INode parent)
    {
        var node = parent.First;
        while (node != null)
        {
            var toRemove = node;
            // Passer au node suivant avant la suppression
            node = node.NextSibling;
            grid.Delete(new INode[] { toRemove });
        }
    }

    /// <summary>
    /// Unlike AddRange, this adds no BeginUpdate/EndUpdate, so the caller handles repainting.
    /// </summary>
    public static void AddItems(this GeniusTreeView grid, INode parent, IEnumerable data)
    {
        // Vérifier si l'ensemble de données est valide
        if (data == null) return;

        // Parcourir chaque élément de l'ensemble de données pour l'ajouter à l'arbre
        foreach (var entity in data)
        {
            grid.Add(parent, entity);
        }
    }

    #region OnPaintNode

    // Pour centrer une image
    // Le résultat se fait sur la ligne complete, et si le texte est trop long par rapport a la largeur de la colonne le résultat n'est plus centré !
    public static void DrawCenterImage(Image img, PaintNodeEventArgs e)
    {
        //Obligatoire a l'intéreieure d'un paintnode d'un TreeView
        e.Info.DefaultDrawing = false;
        // Position X
        var x = e.Info.NodeRect.Left + (e.Info.NodeRect.Width - img.Width) / 2;
        // Position Y
        var y = e.Info.NodeRect.Top + (e.Info.NodeRect.Height - img.Height) / 2;
        // Dessin de l'image en fonction de la posistion x et y
        e.Info.graphics.DrawImage(img, x, y);
    }

    //Pour Afficher une image aligné a gauche
    public static void DrawLeftImage(Image img, PaintNodeEventArgs e)
    {
        // Position Y
        var y = e.Info.NodeRect.Top + (e.Info.NodeRect.Height - img.Height) / 2;
        //Obligatoire a l'intéreieure d'un paintnode d'un TreeView
        e.Info.DefaultDrawing = false;
        // Dessin de l'image en fonction de la posistion X et y
        e.Info.graphics.DrawImage(img, e.Info.NodeRect.Left, y);
    }

    public static void DrawLeftImage(Image img, PaintNodeEventArgs e, Int32 leftOffset)
    {
        // Position Y
        var y = e.Info.NodeRect.Top + (e.Info.NodeRect.Height - img.Height) / 2;
        //Obligatoire a l'intéreieure d'un paintnode d'un TreeView
        e.Info.DefaultDrawing = false;
        // Dessin de l'image en fonction de la posistion X et y
        e.Info.graphics.DrawImage(img, e.Info.NodeRect.Left + leftOffset, y);
    }
    public static void DrawLeftImage(Image img, PaintNodeEventArgs e, Int32 leftOffset, Int32 size)
    {
        // Position Y
        var y = e.Info.NodeRect.Top + (e.Info.NodeRect.Height - img.Height) / 2;
        //Obligatoire a l'intéreieure d'un paintnode d'un TreeView
        e.Info.DefaultDrawing = false;
        // Dessin de l'image en fonction de la posistion X et y
        e.Info.graphics.DrawImage(img, e.Info.NodeRect.Left + leftOffset, y, size, size);
    }

    // Pour afficher une image et du texte au milieu
    public static void DrawCenterTextImage(Image img, string psText, PaintNodeEventArgs e)
    {
        // Total width is image + 4 px gap + measured text, centred as one block; for example a 100
        // px cell with a 16 px image and 40 px text gives 60, so x = Left + 20.
        var l_nwidth = 0;
        //Obligatoire a l'intéreieure d'un paintnode d'un TreeView
        e.Info.DefaultDrawing = false;
        l_nwidth = img.Width + 4 + (int)e.Info.graphics.MeasureString(psText, e.Info.Font).Width;
        var x = e.Info.NodeRect.Left + (e.Info.NodeRect.Width - l_nwidth) / 2;
        var y = e.Info.NodeRect.Top + (e.Info.NodeRect.Height - img.Height) / 2;
        e.Info.graphics.DrawImage(img, x, y);
        e.Info.graphics.DrawString(psText, e.Info.Font, Brushes.Black, (float)x + img.Width + 4, y);
    }

    /// <summary>
    /// Affiche une image et un texte à gauche
    /// </summary>
    /// <param name="img"></param>
    /// <param name="psText"></param>
    /// <param name="e"></param>
    public static void DrawLeftTextImage(Image img, string psText, PaintNodeEventArgs e)
    {
        // Position Y
        var y = e.Info.NodeRect.Top + (e.Info.NodeRect.Height - img.Height) / 2;
        //Obligatoire a l'intéreieure d'un paintnode d'un TreeView
        e.Info.DefaultDrawing = false;
        e.Info.graphics.DrawImage(img, e.Info.NodeRect.Left, y);
        // Text is drawn at a fixed 11 pt regardless of the cell font, 2 px lower than the image
        // top, and starts 4 px right of the image.
        e.Info.graphics.DrawString(psText, new Font(e.Info.Font.Name, 11, FontStyle.Regular), Brushes.Black, e.Info.NodeRect.Left + img.Width + 4, y + 2);
    }

    public static void DrawLeftTextImage(Image img, String psText, PaintNodeEventArgs e, Int32 leftOffset)
    {
        // Position Y
        var y = e.Info.NodeRect.Top + (e.Info.NodeRect.Height - img.Height) / 2;
        //Obligatoire a l'intéreieure d'un paintnode d'un TreeView
        e.Info.DefaultDrawing = false;
        e.Info.graphics.DrawImage(img, e.Info.NodeRect.Left + leftOffset, y);
        // Same layout as above, with leftOffset shifting both the image and the text.
        e.Info.graphics.DrawString(psText, new Font(e.Info.Font.Name, 11, FontStyle.Regular), Brushes.Black, e.Info.NodeRect.Left + img.Width + leftOffset + 4, y + 2);
    }

    #endregion

    #region KEYS

    //Navigation de haut en bas a l'interieure d'un treeview parent
    public static Boolean KeyNavigate(GeniusTreeView prfGrid, KeyEventArgs e)
    {
        // Every handled key returns true; only unlisted keys return false.
        Boolean returnValue = true;

        switch (e.KeyCode)
        {
            case Keys.Return:
                e.SuppressKeyPress = true;
                // The condition only decides whether a row is selected; the result is true either
                // way.
                if (prfGrid.Nodes.Count > 0 && prfGrid.SelectedNode != null && prfGrid.SelectedNode.Index >= 0)
                {
                    //Validation
                    returnValue = true;
                }
                break;
            case Keys.Up:
                e.SuppressKeyPress = true;
                // Moves only among siblings; index 0 has no previous sibling, so Up stops there.
                if (prfGrid.Nodes.Count > 0 && prfGrid.SelectedNode != null && prfGrid.SelectedNode.Index > 0)
                {
                    prfGrid.SelectNode(prfGrid.SelectedNode.PrevSibling);
                    prfGrid.ShowNode(prfGrid.SelectedNode);
                }
                break;
            case Keys.Down:
                e.SuppressKeyPress = true;
                // Moves only among siblings; the last one has no next sibling, so Down stops there.
                if (prfGrid.Nodes.Count > 0 && prfGrid.SelectedNode != null && prfGrid.SelectedNode.Index < prfGrid.Nodes.Count - 1)
                {
                    prfGrid.SelectNode(prfGrid.SelectedNode.NextSibling);
                    prfGrid.ShowNode(prfGrid.SelectedNode);
                }
                break;
            // Alt and Ctrl presses are swallowed and reported as handled.
            case System.Windows.Forms.Keys.Menu:
                e.SuppressKeyPress = true;
                break;
            case Keys.Control:
                e.SuppressKeyPress = true;
                break;
            default:
                returnValue = false;
                break;
        }

        return returnValue;
    }

    //Navigation de haut en bas a l'interieure d'un treeview + node childs
    public static Boolean KeyNavigate2(GeniusTreeView prfGrid, KeyEventArgs e)
    {
        Boolean returnValue = true;

        switch (e.KeyCode)
        {
            case Keys.Up:
                e.SuppressKeyPress = true;
                // Moves through visible nodes, children included, so expanded branches are walked
                // through.
                if (prfGrid.TotalCount > 0 && prfGrid.SelectedNode != null && prfGrid.SelectedNode.PrevVisible != null)
                {
                    prfGrid.SelectNode(prfGrid.SelectedNode.PrevVisible);
                    prfGrid.ShowNode(prfGrid.SelectedNode);
                }
                break;
            case Keys.Down:
                e.SuppressKeyPress = true;
                // Moves through visible nodes, children included; Down stops at the last one.
                if (prfGrid.TotalCount > 0 && prfGrid.SelectedNode != null && prfGrid.SelectedNode.NextVisible != null)
                {
                    prfGrid.SelectNode(prfGrid.SelectedNode.NextVisible);
                    prfGrid.ShowNode(prfGrid.SelectedNode);
                }
                break;
            case System.Windows.Forms.Keys.Menu:
                e.SuppressKeyPress = true;
                break;
            case Keys.Control:
                e.SuppressKeyPress = true;
                break;
            default:
                returnValue = false;
                break;
        }

        return returnValue;
    }
    #endregion

    #region Misc

    /// <summary>
    /// Writes the column layout in display order as XML-like text; key and title are inserted as
    /// they are, with no escaping.
    /// </summary>
    public static String GetDisplayColonnes(GeniusTreeView grid)
    {
        var returnValue = new StringBuilder();
        returnValue.Append("<grid>");

        for (var i = 0; i < grid.Header.Count; i++)
        {
            returnValue.Append("<column key=\"" + grid.Header.DisplayColonnes(i).Key + "\" visible=\"" + grid.Header.DisplayColonnes(i).Visible + "\" width=\"" + grid.Header.DisplayColonnes(i).Width + "\">" + grid.Header.DisplayColonnes(i).Text + "</column>");
        }

        returnValue.Append("</grid>");

        return returnValue.ToString();
    }

    #endregion

    /// <summary>
    /// Retoune le StringFormat correspondant au content Alignement
    /// </summary>
    /// <param name="alignment">Le type d'alignement demandé</param>
    /// <returns>Le StringFormat correspondant</returns>
    private static StringFormat ContentAlignementToStringFormat(ContentAlignment alignment = ContentAlignment.MiddleLeft, StringFormatFlags stringFormat = StringFormatFlags.NoWrap)
    {
        // Formats are cached per alignment and flags pair and reused for every call, so callers
        // must not change or dispose the returned object.
        var item = new Tuple<ContentAlignment, StringFormatFlags>(alignment, stringFormat);
        if (_stringFormats.ContainsKey(item))
            return _stringFormats[item];

        var result = new StringFormat();
        // Every ContentAlignment value is handled; an unlisted value keeps the StringFormat
        // defaults.
        switch (alignment)
        {
            case ContentAlignment.TopRight:
                result.Alignment = StringAlignment.Far;
                result.LineAlignment = StringAlignment.Near;
                break;
            case ContentAlignment.TopLeft:
                result.Alignment = StringAlignment.Near;
                result.LineAlignment = StringAlignment.Near;
                break;
            case ContentAlignment.TopCenter:
                result.Alignment = StringAlignment.Center;
                result.LineAlignment = StringAlignment.Near;
                break;
            case ContentAlignment.MiddleRight:
                result.Alignment = StringAlignment.Far;
                result.LineAlignment = StringAlignment.Center;
                break;
            case ContentAlignment.MiddleLeft:
                result.Alignment = StringAlignment.Near;
                result.LineAlignment = StringAlignment.Center;
                break;
            case ContentAlignment.MiddleCenter:
                result.Alignment = StringAlignment.Center;
                result.LineAlignment = StringAlignment.Center;
                break;
            case ContentAlignment.BottomRight:
                result.Alignment = StringAlignment.Far;
                result.LineAlignment = StringAlignment.Far;
                break;
            case ContentAlignment.BottomLeft:
                result.Alignment = StringAlignment.Near;
                result.LineAlignment = StringAlignment.Far;
                break;
            case ContentAlignment.BottomCenter:
                result.Alignment = StringAlignment.Center;
                result.LineAlignment = StringAlignment.Far;
                break;
        }
        result.FormatFlags = stringFormat;

        _stringFormats.Add(item, result);

        return result;
    }

    /// <summary>
    /// Dessine un "LabelTheme" à a l'intérieure d'un "Node" dans un "GeniusTreeView"
    /// </summary>
    /// <param name="grid">Le GeniusTreeView utilisé</param>
    /// <param name="e">L'événement contenant les informations sur le node à peindre</param>
    /// <param name="value">La valeur à afficher dans le node</param>
    /// <param name="labelTheme">Le thème Labelled utilisé pour le rendu</param>
    /// <param name="alignment">L'alignement du texte dans le node</param>
    public static void GeniusTreeViewDrawText(GeniusTreeView grid, PaintNodeEventArgs e, String value, LabelTheme labelTheme, ContentAlignment alignment = ContentAlignment.MiddleLeft, StringFormatFlags stringFormat = StringFormatFlags.NoWrap)
    {
        StringFormat sf = ContentAlignementToStringFormat(alignment, stringFormat);

        Rectangle rc = e.Info.ContentRect;
        // Shrinks the drawing rectangle by 1 px on every side so text does not touch the cell
        // edge.
        rc.Inflate(-1, -1);

        // With Invert on, a back-colour box sized to the measured text is painted first, and the
        // text is drawn over it.
        if (labelTheme.Invert)
        {
            SizeF size = e.Info.graphics.MeasureString(value, labelTheme.Font, rc.Width, sf);
            RectangleF rec = new RectangleF();

            // Only six alignments get a box; for the centre variants rec stays empty, so nothing
            // visible is filled.
            switch (alignment)
            {
                case ContentAlignment.TopLeft:
                    rec = new RectangleF(rc.Left, rc.Top, size.Width, size.Height);
                    break;
                case ContentAlignment.TopRight:
                    rec = new RectangleF(rc.Left + rc.Width - size.Width, rc.Top, size.Width, size.Height);
                    break;
                case ContentAlignment.MiddleLeft:
                    // The vertical middle uses the font size in points minus 4 px times the zoom,
                    // so it only roughly matches where DrawString puts the text.
                    rec = new RectangleF(rc.Left, rc.Top + (rc.Height - labelTheme.Font.Size) / 2 - 4 * grid.ZoomFactor, size.Width, size.Height);
                    break;
                case ContentAlignment.MiddleRight:
                    rec = new RectangleF(rc.Left + rc.Width - (rc.Width - labelTheme.Font.Size) / 2 - 4 * grid.ZoomFactor, rc.Top + (rc.Height - labelTheme.Font.Size) / 2 - 4 * grid.ZoomFactor, size.Width, size.Height);
                    break;
                case ContentAlignment.BottomLeft:
                    rec = new RectangleF(rc.Left, rc.Top + rc.Height - size.Height, size.Width, size.Height);
                    break;
                case ContentAlignment.BottomRight:
                    rec = new RectangleF(rc.Left + rc.Width - size.Width, rc.Top + rc.Height - size.Height, size.Width, size.Height);
                    break;
            }

            // Brushes created here and below are not disposed.
            e.Info.graphics.FillRectangle(new SolidBrush(labelTheme.BackColor), rec);
        }

        e.Info.graphics.DrawString(value, labelTheme.Font, new SolidBrush(labelTheme.ForeColor), rc, sf);
    }

    /// <summary>
    /// Dessine du texte avec des couleurs personnalisées à l'intérieure d'un node dans un <see cref="GeniusTreeView"/>
    /// </summary>
    /// <param name="grid">Le contrôle <see cref="GeniusTreeView"/> où le texte doit être dessiné</param>
    /// <param name="e">Les données de l'événement de dessin du node</param>
    /// <param name="value">Le texte à afficher dans le node</param>
    /// <param name="labelTheme">Le thème de rendu du label contenant la police</param>
    /// <param name="foreColor">La couleur du texte</param>
    /// <param name="backColor">La couleur de fond du node
    /// <para>[SI LA COULEUR est <see cref="Color.Transparent"/>], NE RIEN UTILISER POUR DESSINER LE FOND</para>
    /// </param>
    /// <param name="alignment">L'alignement du texte dans le node</param>
    public static void GeniusTreeViewDrawText(GeniusTreeView grid, PaintNodeEventArgs e, String value, LabelTheme labelTheme, Color foreColor, Color backColor, ContentAlignment alignment = ContentAlignment.MiddleLeft, StringFormatFlags stringFormat = StringFormatFlags.NoWrap)
    {
        StringFormat sf = ContentAlignementToStringFormat(alignment, stringFormat);

        Rectangle rc = e.Info.ContentRect;
        rc.Inflate(-1, -1);

        // Color.Transparent skips the background; equality of Color also compares names, so a
        // transparent colour made from ARGB still paints.
        if (backColor != Color.Transparent)
        {
            SizeF size = e.Info.graphics.MeasureString(value, labelTheme.Font, rc.Width, sf);
            RectangleF rec = new RectangleF();

            // The box placement is the same as in the LabelTheme overload; the centre alignments
            // fill an empty rectangle.
            switch (alignment)
            {
                case ContentAlignment.TopLeft:
                    rec = new RectangleF(rc.Left, rc.Top, size.Width, size.Height);
                    break;
                case ContentAlignment.TopRight:
                    rec = new RectangleF(rc.Left + rc.Width - size.Width, rc.Top, size.Width, size.Height);
                    break;
                case ContentAlignment.MiddleLeft:
                    rec = new RectangleF(rc.Left, rc.Top + (rc.Height - labelTheme.Font.Size) / 2 - 4 * grid.ZoomFactor, size.Width, size.Height);
                    break;
                case ContentAlignment.MiddleRight:
                    rec = new RectangleF(rc.Left + rc.Width - (rc.Width - labelTheme.Font.Size) / 2 - 4 * grid.ZoomFactor, rc.Top + (rc.Height - labelTheme.Font.Size) / 2 - 4 * grid.ZoomFactor, size.Width, size.Height);
                    break;
                case ContentAlignment.BottomLeft:
                    rec = new RectangleF(rc.Left, rc.Top + rc.Height - size.Height, size.Width, size.Height);
                    break;
                case ContentAlignment.BottomRight:
                    rec = new RectangleF(rc.Left + rc.Width - size.Width, rc.Top + rc.Height - size.Height, size.Width, size.Height);
                    break;
            }

            e.Info.graphics.FillRectangle(new SolidBrush(backColor), rec);
        }

        e.Info.graphics.DrawString(value, labelTheme.Font, new SolidBrush(foreColor), rc, sf);
    }

    /// <summary>
    /// Dessine une image à l'intérieure d'un Node dans un contrôle GeniusTreeView
    /// </summary>
    /// <param name="grid">Le contrôle GeniusTreeView</param>
    /// <param name="e">Argument d'événement de dessin de Node</param>
    /// <param name="image">L'image à dessiner</param>
    /// <param name="alignment">L'alignement de l'image dans le node</param>
    /// <param name="offsetX">Décalage en X pour la position de l'image</param>
    public static void GeniusTreeViewDrawImage(GeniusTreeView grid, PaintNodeEventArgs e, Image image, ContentAlignment alignment, int offsetX)
    {
        GeniusTreeViewDrawImage(grid, e, image, alignment, 0, 0, offsetX);
    }

    /// <summary>
    /// Dessine une image à l'intérieure d'un Node dans un contrôle GeniusTreeView
    /// </summary>
    /// <param name="grid">Le contrôle GeniusTreeView</param>
    /// <param name="e">Argument d'événement de dessin de Node</param>
    /// <param name="image">L'image à dessiner</param>
    /// <param name="alignment">L'alignement de l'image dans le node</param>
    /// <param name="width">Largeur de l'image dessinée</param>
    /// <param name="height">Hauteur de l'image dessinée</param>
    public static void GeniusTreeViewDrawImage(GeniusTreeView grid, PaintNodeEventArgs e, Image image, ContentAlignment alignment, int width, int height)
    {
        GeniusTreeViewDrawImage(grid, e, image, alignment, width, height, 0);
    }

    /// <summary>
    /// Dessine une image à l'intérieure d'un Node dans un contrôle GeniusTreeView
    /// </summary>
    /// <param name="grid">Le contrôle GeniusTreeView</param>
    /// <param name="e">Argument d'événement de dessin de Node</param>
    /// <param name="image">L'image à dessiner</param>
    /// <param name="alignment">L'alignement de l'image dans le node</param>
    /// <param name="width">Largeur de l'image dessinée</param>
    /// <param name="height">Hauteur de l'image dessinée</param>
    /// <param name="offsetX">Décalage en X pour la position de l'image</param>
    public static void GeniusTreeViewDrawImage(GeniusTreeView grid, PaintNodeEventArgs e, Image image, ContentAlignment alignment = ContentAlignment.MiddleLeft, int width = 0, int height = 0, int offsetX = 0)
    {
        // Zero means "use default": height follows width when width is given, so a single size
        // gives a square; for example width 16 with height 0 gives 16 × 16.
        if (height == 0)
        {
            height = (width > 0) ? width : image.Height;
        }

        // Width is defaulted after height, so when both are zero the image keeps its own size.
        if (width == 0)
        {
            width = image.Width;
        }

        Rectangle rc = e.Info.ContentRect;
        rc.Inflate(-1, -1);
        // offsetX moves the whole area, so right alignment is shifted by it too.
        rc.Offset(offsetX, 0);

        Point pt = new Point(0, 0);

        switch (alignment)
        {
            case ContentAlignment.TopRight:
                // Position uses the size times the zoom truncated to int, while the drawn size
                // below is not truncated, so there can be a sub-pixel difference.
                pt.X = rc.Left + rc.Width - (int)(width * grid.ZoomFactor);
                pt.Y = rc.Top;
                break;
            case ContentAlignment.TopLeft:
                pt.X = rc.Left;
                pt.Y = rc.Top;
                break;
            case ContentAlignment.TopCenter:
                pt.X = rc.Left + (rc.Width - (int)(width * grid.ZoomFactor)) / 2;
                pt.Y = rc.Top;
                break;
            case ContentAlignment.MiddleRight:
                pt.X = rc.Left + rc.Width - (int)(width * grid.ZoomFactor);
                pt.Y = rc.Top + (rc.Height - (int)(height * grid.ZoomFactor)) / 2;
                break;
            case ContentAlignment.MiddleLeft:
                pt.X = rc.Left;
                pt.Y = rc.Top + (rc.Height - (int)(height * grid.ZoomFactor)) / 2;
                break;
            case ContentAlignment.MiddleCenter:
                pt.X = rc.Left + (rc.Width - (int)(width * grid.ZoomFactor)) / 2;
                pt.Y = rc.Top + (rc.Height - (int)(height * grid.ZoomFactor)) / 2;
                break;
            case ContentAlignment.BottomRight:
                pt.X = rc.Left + rc.Width - (int)(width * grid.ZoomFactor);
                pt.Y = rc.Top + rc.Height - (int)(height * grid.ZoomFactor);
                break;
            case ContentAlignment.BottomLeft:
                pt.X = rc.Left;
                pt.Y = rc.Top + rc.Height - (int)(height * grid.ZoomFactor);
                break;
            case ContentAlignment.BottomCenter:
                pt.X = rc.Left + (rc.Width - (int)(width * grid.ZoomFactor)) / 2;
                pt.Y = rc.Top + rc.Height - (int)(height * grid.ZoomFactor);
                break;
        }

        // The image is scaled by ZoomFactor, including when the size came from the image itself.
        e.Info.graphics.DrawImage(image, pt.X, pt.Y, width * grid.ZoomFactor, height * grid.ZoomFactor);
    }

    /// <summary>
    /// Dessine une ligne à l'intérieure d'un node du contrôle GeniusTreeView
    /// </summary>
    /// <param name="grid">Le contrôle GeniusTreeView</param>
    /// <param name="e">Argument d'événement de dessin de Node</param>
    /// <param name="color">La couleur de la ligne</param>
    /// <param name="size">L'épaisseur de la ligne</param>
    /// <param name="alignment">L'alignement de la ligne par rapport au node</param>
    public static void GeniusTreeViewDrawLine(GeniusTreeView grid, PaintNodeEventArgs e, Color color, int size, AnchorStyles alignment = AnchorStyles.Left)
    {
        // Draws a filled bar of size × zoom px along one edge of the cell; the full ContentRect is
        // used, with no 1 px inset.
        Rectangle rc = e.Info.ContentRect;
        switch (alignment)
        {
            case AnchorStyles.Top:
                rc = new Rectangle(e.Info.ContentRect.Left, e.Info.ContentRect.Top, e.Info.ContentRect.Width, (int)(size * grid.ZoomFactor));
                break;
            case AnchorStyles.Bottom:
                rc = new Rectangle(e.Info.ContentRect.Left, e.Info.ContentRect.Bottom - (int)(size * grid.ZoomFactor), e.Info.ContentRect.Width, (int)(size * grid.ZoomFactor));
                break;
            case AnchorStyles.Left:
                rc = new Rectangle(e.Info.ContentRect.Left, e.Info.ContentRect.Top, (int)(size * grid.ZoomFactor), e.Info.ContentRect.Height);
                break;
            case AnchorStyles.Right:
                rc = new Rectangle(e.Info.ContentRect.Right - (int)(size * grid.ZoomFactor), e.Info.ContentRect.Top, (int)(size * grid.ZoomFactor), e.Info.ContentRect.Height);
                break;
            // Combined or None anchors draw nothing.
            default:
                return;
        }

        e.Info.graphics.FillRectangle(new SolidBrush(color), rc);
    }

    /// <summary>
    /// Variable de cache pour les différentes StringFormat utilisées
    /// </summary>
    private static Dictionary<Tuple<ContentAlignment, StringFormatFlags>, StringFormat> _stringFormats = new Dictionary<Tuple<ContentAlignment, StringFormatFlags>, StringFormat>();
}
