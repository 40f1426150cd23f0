using System.Drawing;

/// <summary>
/// Default styling that BuildGrid applies to every header column; passing null there uses a fresh
/// instance of this class.
/// </summary>
public class TreeViewProperties
{
    /// <summary>
    /// Obtient ou définut la hauteur par défaut des nodes
    /// </summary>
    public int DefaultNodeHeight { get; set; }

    /// <summary>
    /// Obtient ou définit la taille de la police en EM
    /// </summary>
    public int EmSize { get; set; }

    /// <summary>
    /// Obtient ou définit la couleur de fond de l'header et du scroll
    /// </summary>
    public Color ForeColor { get; set; }

    /// <summary>
    /// Obtient ou définit la couleur du texte de l'header
    /// </summary>
    public Color ForeTextColor { get; set; }

    /// <summary>
    /// Obtient ou definit l'allignement des colonnes par defaut
    /// </summary>
    public StringAlignment Alignment { get; set; }

    /// <summary>
    /// Obtient ou définit le style de police pour l'entête
    /// </summary>
    public FontStyle FontStyle { get; set; }

    public TreeViewProperties()
    {
        // Zero means keep the grid's own node height, because BuildGrid only copies values above
        // zero.
        DefaultNodeHeight = 0;
        // Point size used for both the bold header font and the regular cell font built in
        // BuildGrid.
        EmSize = 10;
        ForeColor = Color.White;
        ForeTextColor = Color.FromArgb(64, 64, 64);
        Alignment = StringAlignment.Near;
        FontStyle = FontStyle.Bold;
    }
}
