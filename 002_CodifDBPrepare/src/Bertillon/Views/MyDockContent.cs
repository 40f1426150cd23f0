using WeifenLuo.WinFormsUI.Docking;

namespace Bertillon.Views
{
    /// <summary>
    /// Base des vues Bertillon ancrées dans le DockPanel de l'hôte.
    /// </summary>
    public class MyDockContent : DockContent
    {
        /// <summary>
        /// Début de l'adresse de la page d'un code dans le navigateur intégré : la vue y ajoute le
        /// code ("Info", ou un code choisi dans l'arbre). Donné par qui ouvre la vue.
        /// </summary>
        public string viewerUrl;
    }
}
