/*
 * Wraps a native news handle and turns its fields into managed values on each property access.
 * Strings are copied from ANSI text, nested content and summary become NewsContent wrappers,
 * categories and links become list wrappers, and dates come from seconds counts. Every getter
 * makes a fresh wrapper around whatever pointer native code returns, and each such wrapper then
 * owns that pointer. The news handle itself is released by Dispose, which zeros it, or by the
 * finalizer if it is still nonzero.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class News : DalverexBean
    {
        [DllImport("dorroro.dll")]
        internal static extern nint News_getAuthorName(nint instance);
        [DllImport("dorroro.dll")]
        internal static extern nint News_getCategories(nint instance);
        [DllImport("dorroro.dll")]
        internal static extern nint News_getContent(nint instance);
        [DllImport("dorroro.dll")]
        internal static extern nint News_getDefaultLink(nint instance);
        [DllImport("dorroro.dll")]
        internal static extern int News_getId(nint instance);
        [DllImport("dorroro.dll")]
        internal static extern nint News_getLinks(nint instance);
        [DllImport("dorroro.dll")]
        internal static extern long News_getPublishedDate(nint instance);
        [DllImport("dorroro.dll")]
        internal static extern nint News_getSummary(nint instance);
        [DllImport("dorroro.dll")]
        internal static extern nint News_getTitle(nint instance);
        [DllImport("dorroro.dll")]
        internal static extern long News_getUpdatedDate(nint instance);
        [DllImport("dorroro.dll")]
        internal static extern void News_release(IntPtr list);
        internal News(nint pointer) : base(pointer)
        {
        }
        ~News()
        {
            if (_pointer != IntPtr.Zero)
            {
                News_release(_pointer);
            }
        }
        public void Dispose()
        {
            News_release(_pointer);
            _pointer = IntPtr.Zero;
        }
        public string AuthorName
        {
            get
            {
                return Marshal.PtrToStringAnsi(News_getAuthorName(this._pointer));
            }
        }
        public NewsCategoryList Categories
        {
            get
            {
                // Unlike Content and Summary, the returned pointer is wrapped with no zero check,
                // so a NewsCategoryList object is always built. Each read creates a separate list
                // object.
                return new NewsCategoryList(News_getCategories(this._pointer));
            }
        }
        public NewsContent Content
        {
            get
            {
                // A zero pointer means no content, so the getter returns null and does not wrap
                // it. Callers must check for null before reading Content or Type.
                var pointer = News_getContent(this._pointer);
                if (pointer != IntPtr.Zero)
                {
                    return new NewsContent(pointer);
                }
                else
                {
                    return null;
                }
            }
        }
        public string DefaultLink
        {
            get
            {
                return Marshal.PtrToStringAnsi(News_getDefaultLink(this._pointer));
            }
        }
        public int Id
        {
            get
            {
                return News_getId(this._pointer);
            }
        }
        public NewsLinkList Links
        {
            get
            {
                return new NewsLinkList(News_getLinks(this._pointer));
            }
        }
        public DateTime PublishedDate
        {
            get
            {
                // The native value is a count of seconds since the Unix epoch in UTC. For example,
                // 86400 gives midnight UTC one day after the epoch.
                var result = News_getPublishedDate(this._pointer);
                if (result != 0)
                {
                    return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(result);
                }
                else
                {
                    // Zero is treated as "no date" and maps to DateTime.MinValue, which has Kind
                    // Unspecified rather than Utc.
                    return new DateTime();
                }
            }
        }
        /// <summary>
        /// Uses the same NewsContent wrapper and null-on-zero rule as Content, through a different
        /// native getter.
        /// </summary>
        public NewsContent Summary
        {
            get
            {
                var pointer = News_getSummary(this._pointer);
                if (pointer != IntPtr.Zero)
                {
                    return new NewsContent(pointer);
                }
                else
                {
                    return null;
                }
            }
        }
        public string Title
        {
            get
            {
                return Marshal.PtrToStringAnsi(News_getTitle(this._pointer));
            }
        }
        public DateTime UpdatedDate
        {
            get
            {
                // Follows the same conversion as PublishedDate: seconds since the epoch in UTC,
                // with 0 mapped to DateTime.MinValue.
                var result = News_getUpdatedDate(this._pointer);
                if (result != 0)
                {
                    return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(result);
                }
                else
                {
                    return new DateTime();
                }
            }
        }
    }
}
