/*
 * Pulls an href out of HTML anchors with regular expressions: TagA picks anchors whose whole text
 * contains a marker and returns the first link that HREF finds in them.
 */
using System.Linq;
using System.Text.RegularExpressions;

namespace Bravizo.Utils
{
	static class Html
	{
		internal static string TagA(string htmlContent, string tagContains, string hRefContains)
		{
			foreach (Match m in new Regex(@"(?<open>\<a(?<attr>[^>])*\>)(?<content>.*?)\</a(?:\s*)\>", RegexOptions.IgnoreCase)
					   .Matches(htmlContent)
					   .OfType<Match>()
					   .Where(t => t.Value.Contains(tagContains)))
			{
				string result = HREF(m.Value, hRefContains);
				if (!string.IsNullOrEmpty(result))
				{
					return result;
				}
			}
			return null;
		}
		internal static string HREF(string htmlContent, string hRefContains)
		{
			// Only single- or double-quoted href values match, and the result is null when none
			// contains the text.
			return new Regex("<a [^>]*href=(?:'(?<href>.*?)'|\"(?<href>.*?)\")", RegexOptions.IgnoreCase)
	   .Matches(htmlContent)
	   .OfType<Match>()
	   .Where(t => t.Value.Contains(hRefContains))
	   .Select(m => m.Groups["href"].Value)
	   .FirstOrDefault();
		}

	}
}
