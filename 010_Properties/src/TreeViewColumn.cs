using System;
using System.Drawing;

/// <summary>
/// Plain column description copied field by field into a GeniusTreeViewColonne by BuildGrid.
/// </summary>
public class TreeViewColumn
{
    /// <summary>
    /// Le Texte de l'entète.
    /// </summary>
    public String Text { get; set; }

    /// <summary>
    /// La Largeur de la column.
    /// </summary>
    public Int32 Width { get; set; }

    /// <summary>
    /// Clef utiliser pour reference les elements par leur clef dans les cellues.
    /// Cette valeur est facultative, utile quand on recupere un treeview.
    /// </summary>
    public String Key { get; set; }

    /// <summary>
    /// Visible
    /// </summary>
    public Boolean Visible { get; set; }

    /// <summary>
    /// Alignement d'entète
    /// </summary>
    public StringAlignment Alignment { get; set; }

    /// <summary>
    /// Alignement du contenu
    /// </summary>
    public StringAlignment ContentAlignment { get; set; }

    /// <summary>
    /// Autorise l'edition en TextBox
    /// </summary>
    public Boolean AllowEdit { get; set; }

    /// <summary>
    /// Key should be unique and non-null when the column is used with GridItem_OnGetNodeText,
    /// because it becomes a dictionary lookup key there.
    /// </summary>
    public TreeViewColumn(String name, Int32 width, String key)
    {
        Text = name;
        Width = width;
        Key = key;
        // New columns start visible, left-aligned and read-only.
        Visible = true;
        Alignment = StringAlignment.Near;
        ContentAlignment = StringAlignment.Near;
        AllowEdit = false;
    }
}
