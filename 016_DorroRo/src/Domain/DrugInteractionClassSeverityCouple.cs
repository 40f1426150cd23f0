/*
 * Exposes one native pairing of an interaction class with a severity and two comments. Each getter
 * calls dorroro.dll with the held _pointer, so every read goes to native memory. The native object
 * is freed by Dispose or, if it is still held, by the finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
	public class DrugInteractionClassSeverityCouple : DalverexBean
	{
		[DllImport("dorroro.dll")]
		internal static extern IntPtr DrugInteractionClassSeverityCouple_getDrugInteractionClass(IntPtr instance);

		[DllImport("dorroro.dll")]
		internal static extern IntPtr DrugInteractionClassSeverityCouple_getPrecautionComment(IntPtr instance);

		[DllImport("dorroro.dll")]
		internal static extern IntPtr DrugInteractionClassSeverityCouple_getRiskComment(IntPtr instance);

		[DllImport("dorroro.dll")]
		internal static extern InteractionSeverityType DrugInteractionClassSeverityCouple_getSeverity(IntPtr instance);

		[DllImport("dorroro.dll")]
		internal static extern void DrugInteractionClassSeverityCouple_release(IntPtr list);

		internal DrugInteractionClassSeverityCouple(IntPtr pointer) : base(pointer) { }

        /// <summary>
        /// Releases only if Dispose has not already zeroed _pointer, so that path frees the native
        /// object once.
        /// </summary>
        ~DrugInteractionClassSeverityCouple()
        {
            if (_pointer != IntPtr.Zero)
            {
                DrugInteractionClassSeverityCouple_release(_pointer);
            }
        }

        public void Dispose()
        {
            DrugInteractionClassSeverityCouple_release(_pointer);
            // Zeroing the pointer stops the finalizer from releasing the same native object a
            // second time.
            _pointer = IntPtr.Zero;
        }

		public DrugInteractionClass DrugInteractionClass
		{
			get
			{
				IntPtr retVal = DrugInteractionClassSeverityCouple_getDrugInteractionClass(_pointer);
				// A zero native result becomes null. Otherwise each read builds a new wrapper
				// around the returned pointer.
				return retVal != IntPtr.Zero ? new DrugInteractionClass(retVal) : null;
			}
		}

		public String PrecautionComment
		{
			get
			{
				IntPtr valuePtr = DrugInteractionClassSeverityCouple_getPrecautionComment(_pointer);
				// PtrToStringAnsi copies the native ANSI text into a managed string and yields
				// null for a zero pointer.
				return Marshal.PtrToStringAnsi(valuePtr);
			}
		}

		public String RiskComment
		{
			get
			{
				IntPtr valuePtr = DrugInteractionClassSeverityCouple_getRiskComment(_pointer);
				return Marshal.PtrToStringAnsi(valuePtr);
			}
		}

		public InteractionSeverityType Severity
		{
			get
			{
				return DrugInteractionClassSeverityCouple_getSeverity(_pointer);
			}
		}
	}
}
