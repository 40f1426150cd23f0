/*
 * Declares event data carrying a cryptoki session plus a settable success flag, and an exception
 * whose ToString returns only its stored text.
 */
using System;
using System.IO.Compression;
using System.ServiceModel;
using System.ServiceModel.Channels;
using static System.Windows.Forms.AxHost;

namespace LanroBex
{
	public class SessionCPSEventArgs : EventArgs
	{
		public SessionCPSEventArgs(cryptoki.Session session)
		{
			Session = session;
		}
		public cryptoki.Session Session { get; }

		public bool Success { get; set; }
	}
	public class AssertionException : Exception
	{
		string erreur;
		public AssertionException(string contexte, ushort rc)
		{
			// The return code shows as four uppercase hex digits, so rc 10 gives 000A.
			erreur = string.Format("Erreur création assertion {0} : {1:X4}", contexte, rc);
		}
		public AssertionException(String message)
		{
			erreur = message;
		}
		public AssertionException(Exception e)
		{
			erreur = e.StackTrace;
		}
		public override string ToString()
		{
			return erreur;
		}
	}
}
