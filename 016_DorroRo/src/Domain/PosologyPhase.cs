using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
	//***********************************************************\\
	//*** This file is intented to be a part of DorroRo.NET. ***\\
	//*** Please do not edit manually for compatibility.     ***\\
	//***********************************************************\\
public class PosologyPhase : DalverexBean 
{
	#region Native methods

	[DllImport("dorroro.dll")]
	internal static extern IntPtr PosologyPhase_getName(IntPtr instance);


	[DllImport("dorroro.dll")]
	internal static extern void PosologyPhase_release(IntPtr list);
	#endregion


	#region Constructors
	internal PosologyPhase(IntPtr pointer) : base(pointer) { }
	~PosologyPhase()
    {
        if (_pointer != IntPtr.Zero)
        {
            PosologyPhase_release(_pointer);
        }
    }
	public void Dispose()
	{
		PosologyPhase_release(_pointer);
        _pointer = IntPtr.Zero;
	}
	#endregion

 
	public string Name
	{
		get
		{
			return Marshal.PtrToStringAnsi(PosologyPhase_getName(_pointer));
		}
	}
}
	//***********************************************************\\
	//*** This file is intented to be a part of DorroRo.NET. ***\\
	//*** Please do not edit manually for compatibility.     ***\\
	//***********************************************************\\
public class PosologyPhaseList : AbstractDalverexList<PosologyPhase>
{
	#region Native methods
	[DllImport("dorroro.dll")]
	internal static extern IntPtr PosologyPhaseList_getItem(IntPtr list, int index);

	[DllImport("dorroro.dll")]
	internal static extern int PosologyPhaseList_getCount(IntPtr list);

	[DllImport("dorroro.dll")]
	internal static extern void PosologyPhaseList_release(IntPtr list);
	#endregion

	#region Constructors
	internal PosologyPhaseList(IntPtr pointer) : base(pointer, PosologyPhaseList_getItem, PosologyPhaseList_getCount, PosologyPhaseList_release) { }
	#endregion
	#region Methods
	internal override PosologyPhase GetInstance(IntPtr value)
	{
		return new PosologyPhase(value);
	}
	#endregion
}
}
