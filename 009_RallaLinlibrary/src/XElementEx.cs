/*
 * Extension helpers that read data out of an XElement by XPath. Each method selects the first
 * element matching the path and returns its text, one of its attributes, or its text parsed as an
 * int. When nothing matches or parsing fails, they fall back to a supplied default or an empty
 * string instead of returning null.
 */
using System;
using System.Xml.Linq;
using System.Xml.XPath;

namespace RallaLin.library {
    public static class XElementEx {
        /// <summary>
        /// summary>XML要素から値を取り出す
        /// </summary>
        /// <param name="path">XPath式</param>
        /// <param name="defaultValue">デフォルト値</param>
        /// <returns>XML要素から取り出した値</returns>
        public static string PathValue(this XElement node, string path, string defaultValue ) {
            // XPathSelectElement returns the first match in document order, or null when none
            // matches. Relative paths are evaluated from this node.
            var element = node.XPathSelectElement( path );
            if ( element == null ) {
                return defaultValue;
            }
            // Value joins all descendant text, so an element with child elements returns their
            // combined text.
            return element.Value;
        }

        /// <summary>
        /// summary>XML要素から属性値を取り出す
        /// </summary>
        /// <param name="path">XPath式</param>
        /// <param name="attribute">属性名</param>
        /// <returns>XML要素から取り出した属性値</returns>
        public static string PathAttribute( this XElement node, string path, string attribute ) {
            var element = node.XPathSelectElement( path );
            if ( element == null ) {
                return string.Empty;
            }
            var attr = element.Attribute( attribute );
            if ( attr == null ) {
                // A missing element, a missing attribute and an empty attribute all return an
                // empty string, so callers cannot tell them apart.
                return string.Empty;
            }
            return attr.Value;
        }

        /// <summary>
        /// summary>XML要素から値を取り出す
        /// </summary>
        /// <param name="path">XPath式</param>
        /// <param name="defaultValue">デフォルト値</param>
        /// <returns>XML要素から取り出した値</returns>
        public static int PathValue( this XElement node, string path, int defaultValue ) {
            var element = node.XPathSelectElement( path );
            if ( element == null ) {
                return defaultValue;
            }
            int value = 0;
            // Surrounding whitespace is accepted, so " 42 " gives 42. Input like "4.2", or
            // "99999999999" (which overflows), fails and falls back to defaultValue.
            if ( int.TryParse( element.Value, out value ) ) {
                return value;
            }
            return defaultValue;
        }

        /// <summary>
        /// summary>XML要素から値を取り出す
        /// </summary>
        /// <param name="path">XPath式</param>
        /// <returns>XML要素から取り出した値</returns>
        public static String PathValue( this XElement node, string path ) {
            var element = node.XPathSelectElement( path );
            if ( element == null ) {
                return String.Empty;
            }
            return element.Value;
        }
    }
}
