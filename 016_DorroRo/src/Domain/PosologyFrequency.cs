using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
	//***********************************************************\\
	//*** This file is intented to be a part of DorroRo.NET. ***\\
	//*** Please do not edit manually for compatibility.     ***\\
	//***********************************************************\\
public class PosologyFrequency : DalverexBean 
{
	#region Native methods

	[DllImport("dorroro.dll")]
	internal static extern char PosologyFrequency_getAsNeeded(IntPtr instance);

	[DllImport("dorroro.dll")]
	internal static extern IntPtr PosologyFrequency_getSecondDuration(IntPtr instance);

	[DllImport("dorroro.dll")]
	internal static extern IntPtr PosologyFrequency_getThirdDuration(IntPtr instance);

	[DllImport("dorroro.dll")]
	internal static extern PosologyFrequencyType PosologyFrequency_getType(IntPtr instance);

	[DllImport("dorroro.dll")]
	internal static extern int PosologyFrequency_getTypeDetail(IntPtr instance);

	[DllImport("dorroro.dll")]
	internal static extern int PosologyFrequency_getValue(IntPtr instance);


	[DllImport("dorroro.dll")]
	internal static extern void PosologyFrequency_release(IntPtr list);
	#endregion


	#region Constructors
	internal PosologyFrequency(IntPtr pointer) : base(pointer) { }
	~PosologyFrequency()
    {
        if (_pointer != IntPtr.Zero)
        {
            PosologyFrequency_release(_pointer);
        }
    }
	public void Dispose()
	{
		PosologyFrequency_release(_pointer);
        _pointer = IntPtr.Zero;
	}
	#endregion

 
	public Boolean AsNeeded
	{
		get
		{
			return PosologyFrequency_getAsNeeded(_pointer) > 0;
		}
	}
	public PosologyDuration SecondDuration 
	{
		get
		{
			IntPtr ptr = PosologyFrequency_getSecondDuration(_pointer);
			if (ptr != IntPtr.Zero)
			{
				return new PosologyDuration(ptr);
			}
			return null;
		}
	}
	public PosologyDuration ThirdDuration 
	{
		get
		{
			IntPtr ptr = PosologyFrequency_getThirdDuration(_pointer);
			if (ptr != IntPtr.Zero)
			{
				return new PosologyDuration(ptr);
			}
			return null;
		}
	}
	public PosologyFrequencyType Type
	{
		get
		{
			return PosologyFrequency_getType(_pointer);
		}
	}
	public int TypeDetail
	{
		get
		{
			return PosologyFrequency_getTypeDetail(_pointer);
		}
	}
	public int Value
	{
		get
		{
			return PosologyFrequency_getValue(_pointer);
		}
	}
}
	//***********************************************************\\
	//*** This file is intented to be a part of DorroRo.NET. ***\\
	//*** Please do not edit manually for compatibility.     ***\\
	//***********************************************************\\
public class PosologyFrequencyList : AbstractDalverexList<PosologyFrequency>
{
	#region Native methods
	[DllImport("dorroro.dll")]
	internal static extern IntPtr PosologyFrequencyList_getItem(IntPtr list, int index);

	[DllImport("dorroro.dll")]
	internal static extern int PosologyFrequencyList_getCount(IntPtr list);

	[DllImport("dorroro.dll")]
	internal static extern void PosologyFrequencyList_release(IntPtr list);
	#endregion

	#region Constructors
	internal PosologyFrequencyList(IntPtr pointer) : base(pointer, PosologyFrequencyList_getItem, PosologyFrequencyList_getCount, PosologyFrequencyList_release) { }
	#endregion
	#region Methods
	internal override PosologyFrequency GetInstance(IntPtr value)
	{
		return new PosologyFrequency(value);
	}
	#endregion
}
}
