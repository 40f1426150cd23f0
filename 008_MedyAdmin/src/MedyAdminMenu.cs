using System.Collections.Generic;
using System.Drawing;

namespace MedyAdmin
{
    /// <summary>A section of the catalogue (a root row of the tree).</summary>
    public class MedyAdminSectionItem
    {
        public string key;
        public string text;
        public string comment;
        public Image image;

        public MedyAdminSectionItem(string key, string text, string comment, Image image)
        {
            this.key = key;
            this.text = text;
            this.comment = comment;
            this.image = image;
        }

        public override string ToString() { return text; }
    }

    /// <summary>
    /// A menu entry: its section key, the key activateTab opens, the title and comment shown, the
    /// keywords the search box matches, and whether the supervisor must log in first.
    /// </summary>
    public class MedyAdminMenuItem
    {
        public string section;
        public string key;
        public string text;
        public string comment;
        public string keywords;
        public Image image;
        public bool superviseur;

        public MedyAdminMenuItem(string section, string key, string text, string comment, string keywords, Image image, bool superviseur)
        {
            this.section = section;
            this.key = key;
            this.text = text;
            this.comment = comment;
            this.keywords = keywords;
            this.image = image;
            this.superviseur = superviseur;
        }

        public override string ToString() { return text; }
    }

    /// <summary>The sections in the order added, also found by key.</summary>
    public class SectionItems : List<MedyAdminSectionItem>
    {
        public MedyAdminSectionItem this[string key]
        {
            get { return Find(s => s.key == key); }
        }
    }

    /// <summary>The menu entries in catalogue order.</summary>
    public class MenuItems : List<MedyAdminMenuItem>
    {
    }
}
