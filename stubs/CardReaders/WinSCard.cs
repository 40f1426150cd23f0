// Stand-in: replaces the WinSCard PC/SC wrapper (SCardWrapper over winscard.dll) used to read an
// ApCV from a smartphone laid on a contactless reader. Compiled into LanroBex (see
// LanroBex.csproj). The card behind a reader is the file ApiLec names for it ([Lecteurs]
// SansContact=): this card answers SELECT of the ApCV application, SELECT of its data file and
// READ BINARY of that file's bytes as an ISO 7816-4 card does.
using System;
using System.IO;
using System.Linq;

namespace WinSCard
{
	public enum SCardScopes { User, Terminal, System }

	public enum SCardShareModes { Exclusive = 1, Shared = 2, Direct = 3 }

	public enum SCardProtocol { T0 = 1, T1 = 2, Any = 3 }

	public class SCardWrapper
	{
		private static readonly byte[] AidApCV = { 0xD2, 0x50, 0x00, 0x00, 0x02, 0x41, 0x50, 0x43, 0x56 };

		private bool context;
		private byte[] card;
		private bool applicationSelected;
		private bool fileSelected;

		public string LastErrorString { get; private set; } = string.Empty;

		public SCardWrapper(SCardScopes scope, SCardShareModes shareMode, SCardProtocol protocol)
		{
		}

		public bool EstablishContext()
		{
			context = true;
			return true;
		}

		public bool ReleaseContext()
		{
			if (!context)
				return Fail("SCARD_E_INVALID_HANDLE");
			context = false;
			return true;
		}

		public bool ConnectReader(string readerName)
		{
			if (!context)
				return Fail("SCARD_E_INVALID_HANDLE");
			string file = LanroBex.ApiLec.CardFile(readerName);
			if (file == null)
				return Fail("SCARD_E_UNKNOWN_READER");
			if (!File.Exists(file))
				return Fail("SCARD_E_NO_SMARTCARD");
			card = File.ReadAllBytes(file);
			applicationSelected = fileSelected = false;
			return true;
		}

		public bool DisconnectReader()
		{
			if (card == null)
				return Fail("SCARD_E_INVALID_HANDLE");
			card = null;
			return true;
		}

		/// <summary>
		/// Remet la carte à zéro ; atr reçoit son ATR en hexadécimal.
		/// </summary>
		public bool ResetReader(string readerName, out string atr)
		{
			atr = string.Empty;
			if (card == null)
				return Fail("SCARD_E_NO_SMARTCARD");
			applicationSelected = fileSelected = false;
			atr = "3B8880010000000000718100F9";
			return true;
		}

		/// <summary>
		/// Envoie une commande (hexadécimal, espaces permis) ; rend la réponse en hexadécimal.
		/// </summary>
		public string SendAPDU(string apdu)
		{
			byte[] response = Transmit(ParseHex(apdu));
			return string.Concat(response.Select(b => b.ToString("X2")));
		}

		/// <summary>
		/// Comme SendAPDU(string), la réponse rendue dans le tampon de réception (258 octets : 256
		/// de données et le mot d'état), complété de zéros.
		/// </summary>
		public byte[] SendAPDU(string apdu, bool asBytes)
		{
			byte[] response = Transmit(ParseHex(apdu));
			byte[] buffer = new byte[258];
			Array.Copy(response, buffer, response.Length);
			return buffer;
		}

		private byte[] Transmit(byte[] apdu)
		{
			if (card == null)
				return new byte[] { 0x69, 0x85 };
			if (apdu.Length < 4 || apdu[0] != 0x00)
				return new byte[] { 0x6E, 0x00 };
			switch (apdu[1])
			{
				case 0xA4:
					// P1 04: sélection par nom d'application ; P1 02 : fichier de l'application.
					if (apdu[2] == 0x04)
					{
						bool match = apdu.Length >= 5 + AidApCV.Length && apdu[4] == AidApCV.Length && apdu.Skip(5).Take(AidApCV.Length).SequenceEqual(AidApCV);
						applicationSelected = match;
						fileSelected = false;
						return match ? new byte[] { 0x90, 0x00 } : new byte[] { 0x6A, 0x82 };
					}
					if (apdu[2] == 0x02 && applicationSelected)
					{
						fileSelected = true;
						return new byte[] { 0x90, 0x00 };
					}
					return new byte[] { 0x6A, 0x82 };
				case 0xB0:
					if (!fileSelected)
						return new byte[] { 0x69, 0x86 };
					int offset = (apdu[2] & 0x7F) << 8 | apdu[3];
					int le = apdu.Length > 4 ? (apdu[4] == 0 ? 256 : apdu[4]) : 256;
					if (offset >= card.Length)
						return new byte[] { 0x6B, 0x00 };
					// Moins d'octets qu'attendu : 6C et le nombre exact à redemander.
					if (offset + le > card.Length)
						return new byte[] { 0x6C, (byte)(card.Length - offset) };
					return card.Skip(offset).Take(le).Concat(new byte[] { 0x90, 0x00 }).ToArray();
				default:
					return new byte[] { 0x6D, 0x00 };
			}
		}

		private static byte[] ParseHex(string hex)
		{
			string digits = new string(hex.Where(c => !char.IsWhiteSpace(c)).ToArray());
			return Enumerable.Range(0, digits.Length / 2).Select(i => Convert.ToByte(digits.Substring(i * 2, 2), 16)).ToArray();
		}

		private bool Fail(string message)
		{
			LastErrorString = message;
			return false;
		}
	}
}
