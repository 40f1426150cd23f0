/*
 * Runs news searches through the native library. GetInstance stores the API handle vapi on this
 * object and returns the same object. Every search passes vapi on, so GetInstance must run before
 * any search. Each search wraps the returned handle as a News or NewsList, or returns null when
 * the native call returns zero.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using DorroRo.Domain;

namespace DorroRo.Services
{
    public class NewsService : AbstractDalverexService<NewsService>
    {
        private IntPtr vapi;

        [DllImport("dorroro.dll")]
        private static extern IntPtr NewsService_searchNews(IntPtr vapi, int[] typeIds, int ntypeIds,
            int[] subTypeIds, int nsubTypeIds, Profile[] profiles, int nprofiles, int limit, IntPtr startDate);
        [DllImport("dorroro.dll")]
        private static extern IntPtr NewsService_searchNewsById(IntPtr vapi, int newsId);
        [DllImport("dorroro.dll")]
        private static extern IntPtr NewsService_searchNewsByMoleculeId(IntPtr vapi, int moleculeId);
        [DllImport("dorroro.dll")]
        private static extern IntPtr NewsService_searchNewsByProductId(IntPtr vapi, int productId);

        /// <summary>
        /// The returned object is the same instance with vapi set, not a new service.
        /// </summary>
        internal override NewsService GetInstance(IntPtr vapi)
        {
            this.vapi = vapi;
            return this;
        }

        public unsafe NewsList SearchNews(IEnumerable<int> typeIds, IEnumerable<int> subTypeIds, IEnumerable<Profile> profiles, int limit, DateTime? startDate)
        {
            // The native call takes plain arrays plus separate lengths, so each sequence is copied
            // into an array first. A null sequence makes the List constructor throw
            // ArgumentNullException before any native call.
            int[] typeIdsArray = new List<int>(typeIds).ToArray();
            int[] subTypeIdsArray = new List<int>(subTypeIds).ToArray();
            Profile[] profilesArray = new List<Profile>(profiles).ToArray();

            // Converts the date to whole seconds since the Unix epoch, and the cast drops any
            // fraction. For example, 90.7 seconds after the epoch becomes 90. Without a date, the
            // value is 0 and is not passed on.
            long seconds = startDate.HasValue ? (long)(startDate.Value - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds : 0L;

            // The optional date is passed by address: a pointer to the local seconds when a date
            // is given, otherwise a zero pointer. This lets the native side tell "no date" apart
            // from a date of zero. The stack local remains valid for the duration of the call
            // below.
            IntPtr seconds_ptr = (startDate.HasValue) ? new IntPtr(&seconds) : IntPtr.Zero;

            IntPtr instance = NewsService_searchNews(vapi, typeIdsArray, typeIdsArray.Length,
                subTypeIdsArray, subTypeIdsArray.Length, profilesArray, profilesArray.Length, limit, seconds_ptr);
            if (instance != IntPtr.Zero)
            {
                return new NewsList(instance);
            }
            return null;
        }

        public News SearchNewsById(int newsId)
        {
            // Looks up a single news item. A zero handle means no item matched, and null is
            // returned.
            IntPtr instance = NewsService_searchNewsById(vapi, newsId);
            if (instance != IntPtr.Zero)
            {
                return new News(instance);
            }
            return null;
        }

        public NewsList SearchNewsByMoleculeId(int moleculeId)
        {
            // Returns null instead of an empty list when the native call yields a zero handle.
            IntPtr instance = NewsService_searchNewsByMoleculeId(vapi, moleculeId);
            if (instance != IntPtr.Zero)
            {
                return new NewsList(instance);
            }
            return null;
        }

        public NewsList SearchNewsByProductId(int productId)
        {
            IntPtr instance = NewsService_searchNewsByProductId(vapi, productId);
            if (instance != IntPtr.Zero)
            {
                return new NewsList(instance);
            }
            return null;
        }

    }
}
