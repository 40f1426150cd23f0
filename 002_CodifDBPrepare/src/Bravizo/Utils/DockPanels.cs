/*
 * Adds DockPanel extension methods that find docked contents by namespace, exact type, base type
 * or integer Tag. Each method walks every pane in the panel's Panes and then each content in that
 * pane, in order. The single-result lookups return the first match, or null or default(T) when
 * nothing matches, and can call Show on it first. The list methods gather every match into a new
 * list, which is empty when nothing matches.
 */
using System;
using System.Collections.Generic;
using WeifenLuo.WinFormsUI.Docking;

namespace Bravizo.Utils
{
    static class DockPanels
    {
        public static DockContent ContentByNamespace(this DockPanel dockPanel, string pNameSpace)
        {
            return ContentByNamespace(dockPanel, pNameSpace, false);
        }

        /// <summary>
        /// Compares the namespace of each content's runtime type exactly. The cast to DockContent
        /// throws InvalidCastException for any content that only implements IDockContent.
        /// </summary>
        public static DockContent ContentByNamespace(this DockPanel dockPanel, string pNameSpace, bool autoShow)
        {
            //---Search in opened template
            foreach (var pane1 in dockPanel.Panes)
            {
                foreach (var dockContent in pane1.Contents)
                {
                    var docContent = (DockContent)dockContent;
                    if (docContent.GetType().Namespace.Equals(pNameSpace))
                    {
                        if (autoShow)
                            docContent.Show();

                        return docContent;
                    }
                }
            }
            return null;
        }

        internal static T FindContentByType<T>(this DockPanel dockPanel)
        {
            return FindContentByType<T>(dockPanel, false);
        }

        internal static T FindContentByType<T>(this DockPanel dockPanel, bool autoShow)
        {
            //---Search in opened template
            foreach (var pane1 in dockPanel.Panes)
            {
                foreach (var dockContent in pane1.Contents)
                {
                    var docContent = (DockContent)dockContent;
                    // Matches the exact runtime type only, so subclasses of T are not found.
                    if (docContent.GetType() == typeof(T))
                    {
                        if (autoShow)
                            docContent.Show();

                        // The runtime type already equals T, so ChangeType returns the same object
                        // rather than converting it.
                        return (T)Convert.ChangeType(docContent, typeof(T));
                    }
                }
            }
            return default(T);
        }

        /// <summary>
        /// Matches only when the content is exactly of type T and its Tag holds a boxed int equal
        /// to intTag; this overload never calls Show.
        /// </summary>
        internal static T FindContentByType<T>(this DockPanel dockPanel, int intTag)
        {
            //---Search in opened template
            foreach (var pane1 in dockPanel.Panes)
            {
                foreach (var dockContent in pane1.Contents)
                {
                    var docContent = (DockContent)dockContent;
                    if (docContent.GetType() == typeof(T) && docContent.Tag != null&& docContent.Tag.GetType()==typeof(int) && (int)docContent.Tag == intTag)
                    {
                       return (T)Convert.ChangeType(docContent, typeof(T));
                    }
                }
            }
            return default(T);
        }


        /// <summary>
        /// Collects every content whose runtime type is exactly T, with no cast to DockContent
        /// beforehand.
        /// </summary>
        internal static List<T> ContentsByType<T>(this DockPanel dockPanel)
        {
            List<T> contents = new List<T>();

            //---Search in opened template
            foreach (var pane1 in dockPanel.Panes)
            {
                foreach (var dockContent in pane1.Contents)
                    if (dockContent.GetType() == typeof(T))
                    {
                        contents.Add((T)dockContent);
                    }
            }

            return contents;
        }

        /// <summary>
        /// Checks only the direct base type: with A : B and B : DockContent,
        /// ContentsByBaseType&lt;DockContent&gt; returns B instances but not A instances.
        /// </summary>
        internal static List<T> ContentsByBaseType<T>(this DockPanel dockPanel)
        {
            List<T> contents = new List<T>();

            //---Search in opened template
            foreach (var pane1 in dockPanel.Panes)
            {
                foreach (var dockContent in pane1.Contents)
                    if (dockContent.GetType().BaseType==typeof(T))
                    {
                        contents.Add((T)dockContent);
                    }
            }

            return contents;
        }


        /// <summary>
        /// Flattens every content of every pane into one list, in pane order, without filtering.
        /// </summary>
        internal static List<IDockContent> DockContents(this DockPanel dockPanel)
        {
            List<IDockContent> contents = new List<IDockContent>();

            //---Search in opened template
            foreach (var pane1 in dockPanel.Panes)
            {
                foreach (var dockContent in pane1.Contents)
                {
                    contents.Add(dockContent);
                }
            }

            return contents;
        }
    }
}
