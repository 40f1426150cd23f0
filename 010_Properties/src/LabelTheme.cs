using System.Drawing;

/// <summary>
/// Theme de label pour le treeview
/// </summary>
public class LabelTheme
{
    /// <summary>
    /// Activer/Desactiver l'inversion des couleurs lors du dessin
    /// </summary>
    public bool Invert { get; set; }

    /// <summary>
    /// Police utilisé pour le texte
    /// </summary>
    public Font Font { get; set; }

    /// <summary>
    /// Couleur de l'arriere plan actif
    /// </summary>
    public Color BackColor { get; set; }

    /// <summary>
    /// Couleur du texte actif
    /// </summary>
    public Color ForeColor { get; set; }

    /// <summary>
    /// Sets the active colours and the invert flag in one call; Font is left unchanged, so it must
    /// already be set before the theme is used for drawing.
    /// </summary>
    public void SetNormal(Color backColor, Color foreColor, bool invert)
    {
        BackColor = backColor;
        ForeColor = foreColor;
        Invert = invert;
    }
}
