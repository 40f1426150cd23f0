using System;
using System.IO;
using System.Drawing;
using System.Runtime.InteropServices;
namespace RenviTra.IEvolution
{
	/// <summary>
	/// Represents the current file settings or the current loaded image.
	/// </summary>
	public class IOParams
{

// read/write data:
	private ulong handle;
	/// <summary>
	/// The wrapper fields are created on first access and then reused. Each one stays bound to the
	/// native list it was built from.
	/// </summary>
	private IPTC_Info m_iptc_info;
	private DICOM_Info m_dicom_info;
	private IEImagingAnnotations m_imagingannotations;
	private JPEGMarkers m_jpegmarkers;
	private IEDictionary m_dict;

	/// <summary>
	/// The handle is supplied by the owning component and this class never releases it. Every
	/// accessor below passes it to the native engine, so an instance is only usable while that
	/// native object is alive.
	/// </summary>
	internal IOParams(ulong handle_)
	{
		handle=handle_;
	}

// IOParamsVals general properties
// ========================================================

	public void SetProperty(string prop, string value)  // known props (also keywords)   specialProps
	{
		// Property names and values go to the engine as given. This wrapper does no validation.
		TIOParamsVals.TIOParamsValsSetProperty(handle, prop, value);
	}

	
	public string GetProperty(string prop)  // known props (also keywords)   specialProps
	{
		// The engine returns a newly allocated UTF-16 buffer that the caller must free.
		IntPtr pc = TIOParamsVals.TIOParamsValsGetProperty(handle, prop);
		// The text must be copied into a managed string before the buffer is freed. Reading the
		// pointer after IEFreeMem would touch released memory.
		String r=Marshal.PtrToStringUni(pc);
		// Free with the engine's allocator, not Marshal.FreeHGlobal or FreeCoTaskMem, because the
		// engine allocated the buffer.
		TImageEnViewContainer.IEFreeMem(pc);
		return r; 	}





	/// <summary>
	/// Save the current file settings to a file.
	/// </summary>
	/// <param name="filename">The name of the file. It can also be an URL.</param>
	public void Save(string filename)
	{
		TIOParamsVals.TIOParamsValsSaveToFile(handle, filename);

	}


	/// <summary>
	/// Save the current file settings to a stream.
	/// </summary>
	/// <param name="stream">The destination stream.</param>
	public void Save(Stream stream)
	{
		// TIEXStream exposes the managed stream to the engine through its delphistream member. It
		// must stay alive until the native call returns.
		TIEXStream iestream=new TIEXStream(stream);
		TIOParamsVals.TIOParamsValsSaveToStream(handle, iestream.delphistream);
		// The wrapper is disposed only after the engine has finished writing. It is not disposed
		// if the native call throws.
		iestream.Dispose();

	}



	/// <summary>
	/// Load a file settings from a file. (For instance EXIF information)
	/// </summary>
	/// <param name="filename">The name of the file. It can also be an URL.</param>
	public void Load(string filename)
	{
		TIOParamsVals.TIOParamsValsLoadFromFile(handle, filename);

	}



	/// <summary>
	/// Load a file settings from a stream. (For instance EXIF information)
	/// </summary>
	/// <param name="stream">The source stream.</param>
	public void Load(Stream stream)
	{
		// This wrapper lets the engine read from the managed stream. It must outlive the load
		// call.
		TIEXStream iestream=new TIEXStream(stream);
		TIOParamsVals.TIOParamsValsLoadFromStream(handle, iestream.delphistream);
		// The wrapper is disposed after the engine has read the settings. It is not disposed if
		// the native call throws.
		iestream.Dispose();

	}



	/// <summary>
	/// Gets the name of the file when the property "Info" was last loaded with Load.
	/// </summary>
	/// <value>A string containing the name of the file.</value>
	public String FileName
	{
		get
		{
			// String slot 0 holds the file name. The slot channels are independent, so the
			// integer, double, wide-string and RGB slot 0 are different values.
			IntPtr pc = TIOParamsVals.TIOParamsValsGetValString(handle, 0);
			String r=Marshal.PtrToStringUni(pc);
			TImageEnViewContainer.IEFreeMem(pc);
			return r;		}
		
	}



	/// <summary>
	/// Gets the description of the file format.
	/// </summary>
	/// <value>A string containing the description of the file format.</value>
	public String FileFormatDescription
	{
		get
		{
			IntPtr pc = TIOParamsVals.TIOParamsValsGetValString(handle, 1);
			String r=Marshal.PtrToStringUni(pc);
			TImageEnViewContainer.IEFreeMem(pc);
			return r;		}
		
	}


	public IEFileFormats FileFormat
	{
		get
		{
			// The integer from slot 101 is cast without checking. A value with no named
			// IEFileFormats member still comes back as that number.
			return (IEFileFormats)TIOParamsVals.TIOParamsValsGetValInteger(handle, 101);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 101, (int)value);		}

	}

	/// <summary>
	/// The number of bit per sample used in the current loaded image.
	/// </summary>
	/// <value>An integer specifying the number of bit per sample</value>
	public int BitsPerSample
	{
		get
		{
			// Integer slots 0 to 5 hold the basic image geometry: bits per sample, samples per
			// pixel, width, height and the two DPI values.
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 0);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 0, value);		}

	}

	/// <summary>
	/// The number of samples per pixel used in the current loaded image.
	/// </summary>
	/// <value>An integer specifying the number of samples per pixel</value>
	public int SamplesPerPixel
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 1);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 1, value);		}

	}

	/// <summary>
	/// The image with.
	/// </summary>
	/// <value>An integer specifying the image width</value>
	public int Width
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 2);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 2, value);		}

	}

	/// <summary>
	/// The image height.
	/// </summary>
	/// <value>An integer specifying the image height</value>
	public int Height
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 3);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 3, value);		}

	}

	/// <summary>
	/// Sets or gets the horizontal resolution (DPI) of the image
	/// </summary>
	/// <value>An integer specifying the horizontal resolution (DPI) of the image</value>
	public int DpiX
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 4);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 4, value);		}

	}

	/// <summary>
	/// Sets or gets the vertical resolution (DPI) of the image
	/// </summary>
	/// <value>An integer specifying the vertical resolution (DPI) of the image</value>
	public int DpiY
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 5);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 5, value);		}

	}

	/// <summary>
	/// Index of the image (or layer) in the current image file to be read or written.
	/// </summary>
	/// <value>Index of the image (starting with 0)</value>
	public int ImageIndex
	{
		get
		{
			// Slot 84 is the general image index. The TIFF, GIF, ICO, CUR and DCX indexes use
			// their own slots (7, 17, 43, 44 and 77), so setting one does not change the others.
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 84);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 84, value);		}

	}

	/// <summary>
	/// The number of images (or layers) in the current image file.
	/// </summary>
	public int ImageCount
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 85);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 85, value);		}

	}

	/// <summary>
	/// When True: reads a thumbnail for the requested image.
	/// </summary>
	/// <value>True: reads a thumbnail for the requested image.</value>
	public Boolean GetThumbnail
	{
		get
		{
			// The engine stores booleans as integers. Any nonzero value reads as true, and writes
			// are always 1 or 0. Every Boolean property below uses the same rule.
			if (TIOParamsVals.TIOParamsValsGetValInteger(handle, 86) != 0) return true; else return false;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 86, (value?(1):(0)));		}

	}

	// if TRUE imageenio will update the IEResource properties before loading an image.   Only works with PhotoShop files.
	public Boolean IsResource
	{
		get
		{
			if (TIOParamsVals.TIOParamsValsGetValInteger(handle, 118) != 0) return true; else return false;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 118, (value?(1):(0)));		}

	}

	/// <summary>
	/// When True: enables auto-adjust of the JPEG orientation flag.
	/// </summary>
	public Boolean EnableAdjustOrientation
	{
		get
		{
			if (TIOParamsVals.TIOParamsValsGetValInteger(handle, 106) != 0) return true; else return false;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 106, (value?(1):(0)));		}

	}

	/// <summary>
	/// Initializes the IOParams properties to the default settings.
	/// </summary>
	public void SetToDefaultValues()
	{
		TIOParamsVals.TIOParamsValsSetDefaultParams(handle);
	}


	/// <summary>
	/// The member values are the integers stored in slot 6, so renumbering them would change what
	/// is written to the engine.
	/// </summary>
	public enum TIFFCompression
	{
		Uncompressed = 0,
		CCITT1D = 1,
		G3Fax1D = 2,
		G3Fax2D = 3,
		G4Fax = 4,
		LZW = 5,
		OldJpeg = 6,
		Jpeg = 7,
		PackBits = 8,
		ZIP = 9,
		Deflate = 10,
		Unknown = 11,
	}


	/// <summary>
	/// Retrieves or sets the compression used when saving a TIFF file.
	/// </summary>
	public IOParams.TIFFCompression TIFF_Compression
	{
		get
		{
			// The cast does no range check. Values outside 0 to 11 come back as unnamed enum
			// values.
			return (IOParams.TIFFCompression)TIOParamsVals.TIOParamsValsGetValInteger(handle, 6);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 6, (int)value);		}

	}


	/// <summary>
	/// These values are stored in slot 105 and are used by TIFF_ZIPCompression.
	/// </summary>
	public enum TIFFZIPCompression
	{
		Fast = 0,
		Normal = 1,
		Max = 2,
	}


	public IOParams.TIFFZIPCompression TIFF_ZIPCompression
	{
		get
		{
			return (IOParams.TIFFZIPCompression)TIOParamsVals.TIOParamsValsGetValInteger(handle, 105);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 105, (int)value);		}

	}


	/// <summary>
	/// BigEndian is 0 and LittleEndian is 1. These exact integers go to slot 104.
	/// </summary>
	public enum TIFFByteOrder
	{
		BigEndian = 0,
		LittleEndian = 1,
	}


	/// <summary>
	/// Retrieves or sets the byte order used when saving a TIFF file.
	/// </summary>
	public IOParams.TIFFByteOrder TIFF_ByteOrder
	{
		get
		{
			return (IOParams.TIFFByteOrder)TIOParamsVals.TIOParamsValsGetValInteger(handle, 104);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 104, (int)value);		}

	}

	/// <summary>
	/// The TIFF image index when loading an image
	/// </summary>
	/// <value>The index of the image</value>
	public int TIFF_ImageIndex
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 7);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 7, value);		}

	}

	public int TIFF_GetTile
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 109);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 109, value);		}

	}

	public int TIFF_SubIndex
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 103);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 103, value);		}

	}

	/// <summary>
	/// This property is read-only here because it has no setter. The count comes from the engine.
	/// </summary>
	public int TIFF_ImageCount
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 8);		}

	}


	/// <summary>
	/// Enumeration used with the TIFF_PhotometInterpret property.
	/// </summary>
	public enum TIFFPhotometInterpret
	{
		/// <summary>
		/// The values 0 to 7 are stored directly in slot 9. Keep the numbering.
		/// </summary>
		WhiteIsZero = 0,
		BlackIsZero = 1,
		RGB = 2,
		RGBPalette = 3,
		TranspMask = 4,
		CMYK = 5,
		YCBCR = 6,
		CIELAB = 7,
	}


	/// <summary>
	/// Retrieves or sets the Photometric Interpretation used when saving a TIFF file.
	/// </summary>
	public IOParams.TIFFPhotometInterpret TIFF_PhotometInterpret
	{
		get
		{
			return (IOParams.TIFFPhotometInterpret)TIOParamsVals.TIOParamsValsGetValInteger(handle, 9);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 9, (int)value);		}

	}


	/// <summary>
	/// Enumeration used with the TIFF_PlanarConf property.
	/// </summary>
	public enum TIFFPlanarConf
	{
		/// <summary>
		/// Numbering starts at 1, not 0, so a zeroed slot casts to a value that has no name.
		/// </summary>
		Chunky = 1,
		Planar = 2,
	}


	/// <summary>
	/// Reading a slot that holds 0 yields (TIFFPlanarConf)0, which matches neither Chunky nor
	/// Planar.
	/// </summary>
	public IOParams.TIFFPlanarConf TIFF_PlanarConf
	{
		get
		{
			return (IOParams.TIFFPlanarConf)TIOParamsVals.TIOParamsValsGetValInteger(handle, 10);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 10, (int)value);		}

	}

	/// <summary>
	/// Specifies the x coordinate in dpi of the upper left corner of the TIFF page based on the horizontal resolution of page (not biggest suited!)
	/// </summary>
	public int TIFF_XPos
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 11);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 11, value);		}

	}


	/// <summary>
	/// Specifies the y coordinate in dpi of the upper left corner of the TIFF page based on the vertical resolution of page (not biggest suited!)
	/// </summary>
	public int TIFF_YPos
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 12);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 12, value);		}

	}


	/// <summary>
	/// The TIFF document name when saving an image.
	/// </summary>
	public String TIFF_DocumentName
	{
		get
		{
			IntPtr pc = TIOParamsVals.TIOParamsValsGetValString(handle, 2);
			String r=Marshal.PtrToStringUni(pc);
			TImageEnViewContainer.IEFreeMem(pc);
			return r;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValString(handle, 2, value);		}

	}


	/// <summary>
	/// The TIFF description of the page when saving an image.
	/// </summary>
	public String TIFF_ImageDescription
	{
		get
		{
			IntPtr pc = TIOParamsVals.TIOParamsValsGetValString(handle, 3);
			String r=Marshal.PtrToStringUni(pc);
			TImageEnViewContainer.IEFreeMem(pc);
			return r;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValString(handle, 3, value);		}

	}


	/// <summary>
	/// The TIFF page name when saving an image.
	/// </summary>
	public String TIFF_PageName
	{
		get
		{
			IntPtr pc = TIOParamsVals.TIOParamsValsGetValString(handle,4);
			String r=Marshal.PtrToStringUni(pc);
			TImageEnViewContainer.IEFreeMem(pc);
			return r;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValString(handle, 4, value);		}

	}


	/// <summary>
	/// Sets or gets the number of a page for TIFF file when saving an image.
	/// </summary>
	public int TIFF_PageNumber
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 13);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 13, value);		}

	}


	/// <summary>
	/// Sets or gets the count of pages for TIFF files, when saving an image.
	/// </summary>
	public int TIFF_PageCount
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 14);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 14, value);		}

	}

	/// <summary>
	/// Reads the orientation stored inside the TIFF file.
	/// </summary>
	public int TIFF_Orientation
	{
		get
		{
			// This property is read-only here. To change how orientation is handled, use
			// TIFF_EnableAdjustOrientation (slot 16).
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 15);		}

	}

	/// <summary>
	/// When True: enables auto-adjust of the TIFF orientation flag.
	/// </summary>
	public Boolean TIFF_EnableAdjustOrientation
	{
		get
		{
			if (TIOParamsVals.TIOParamsValsGetValInteger(handle, 16) != 0) return true; else return false;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 16, (value?(1):(0)));		}

	}

	/// <summary>
	/// Sets or gets the GIF version that will be written.
	/// </summary>
	public String GIF_Version
	{
		get
		{
			IntPtr pc = TIOParamsVals.TIOParamsValsGetValString(handle, 5);
			String r=Marshal.PtrToStringUni(pc);
			TImageEnViewContainer.IEFreeMem(pc);
			return r;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValString(handle, 5, value);		}

	}


	/// <summary>
	/// Defines general information about the image in the TGA file. The maximum is 255 characters including the 0 terminating character.
	/// </summary>
	public String TGA_Descriptor
	{
		get
		{
			IntPtr pc = TIOParamsVals.TIOParamsValsGetValString(handle, 6);
			String r=Marshal.PtrToStringUni(pc);
			TImageEnViewContainer.IEFreeMem(pc);
			return r;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValString(handle, 6, value);		}

	}


	/// <summary>
	/// Defines the author of the image in the TGA file.
	/// </summary>
	public String TGA_Author
	{
		get
		{
			IntPtr pc = TIOParamsVals.TIOParamsValsGetValString(handle, 7);
			String r=Marshal.PtrToStringUni(pc);
			TImageEnViewContainer.IEFreeMem(pc);
			return r;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValString(handle, 7, value);		}

	}


	/// <summary>
	/// Defines the name of the image in the TGA file.
	/// </summary>
	public String TGA_ImageName
	{
		get
		{
			IntPtr pc = TIOParamsVals.TIOParamsValsGetValString(handle, 8);
			String r=Marshal.PtrToStringUni(pc);
			TImageEnViewContainer.IEFreeMem(pc);
			return r;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValString(handle, 8, value);		}

	}


	/// <summary>
	/// Comment, description of the information contained within the file.
	/// </summary>
	public String EXIF_ImageDescription
	{
		get
		{
			IntPtr pc = TIOParamsVals.TIOParamsValsGetValString(handle, 9);
			String r=Marshal.PtrToStringUni(pc);
			TImageEnViewContainer.IEFreeMem(pc);
			return r;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValString(handle, 9, value);		}

	}


	/// <summary>
	/// Manufacturer of the equipment used to create the image file.
	/// </summary>
	public String EXIF_Make
	{
		get
		{
			IntPtr pc = TIOParamsVals.TIOParamsValsGetValString(handle, 10);
			String r=Marshal.PtrToStringUni(pc);
			TImageEnViewContainer.IEFreeMem(pc);
			return r;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValString(handle, 10, value);		}

	}


	/// <summary>
	/// Comment, model name or model number of the equipment used to create the image file.
	/// </summary>
	public String EXIF_Model
	{
		get
		{
			IntPtr pc = TIOParamsVals.TIOParamsValsGetValString(handle, 11);
			String r=Marshal.PtrToStringUni(pc);
			TImageEnViewContainer.IEFreeMem(pc);
			return r;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValString(handle, 11, value);		}

	}


	/// <summary>
	/// Name and version of the software managing the image file.
	/// </summary>
	public String EXIF_Software
	{
		get
		{
			IntPtr pc = TIOParamsVals.TIOParamsValsGetValString(handle, 12);
			String r=Marshal.PtrToStringUni(pc);
			TImageEnViewContainer.IEFreeMem(pc);
			return r;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValString(handle, 12, value);		}

	}


	/// <summary>
	/// Date and time of image file was last modified. NOTE: The date and time of image creation should be stored in Tag 36867 (see DateTimeOriginal). Only Baseline TIFF specification Date/Time tags are included in the JPEG JFIF file format.
	/// </summary>
	public String EXIF_DateTime
	{
		get
		{
			IntPtr pc = TIOParamsVals.TIOParamsValsGetValString(handle, 13);
			String r=Marshal.PtrToStringUni(pc);
			TImageEnViewContainer.IEFreeMem(pc);
			return r;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValString(handle, 13, value);		}

	}


	/// <summary>
	/// Copyright information. In this standard the tag is used to indicate both the photographer and editor copyrights. It is the copyright notice of the person or organization claiming rights to the image. The Interoperability copyright statement including date and rights should be written in this field.
	/// </summary>
	public String EXIF_Copyright
	{
		get
		{
			IntPtr pc = TIOParamsVals.TIOParamsValsGetValString(handle, 14);
			String r=Marshal.PtrToStringUni(pc);
			TImageEnViewContainer.IEFreeMem(pc);
			return r;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValString(handle, 14, value);		}

	}


	/// <summary>
	/// Sets or gets the version of the EXIF record.
	/// </summary>
	public String EXIF_ExifVersion
	{
		get
		{
			IntPtr pc = TIOParamsVals.TIOParamsValsGetValString(handle, 15);
			String r=Marshal.PtrToStringUni(pc);
			TImageEnViewContainer.IEFreeMem(pc);
			return r;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValString(handle, 15, value);		}

	}


	/// <summary>
	/// The date and time when the original image data was generated. For a digital still camera the date and time the picture was taken are recorded.
	/// </summary>
	public String EXIF_DateTimeOriginal
	{
		get
		{
			IntPtr pc = TIOParamsVals.TIOParamsValsGetValString(handle, 16);
			String r=Marshal.PtrToStringUni(pc);
			TImageEnViewContainer.IEFreeMem(pc);
			return r;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValString(handle, 16, value);		}

	}

	/// <summary>
	/// Date and time when the image was stored as digital data. If, for example, an image was captured by DSC and at the same time the file was recorded, then DateTimeOriginal and DateTimeDigitized will have the same containts. This tag should not be confused with Tag 306 (DateTime in Baseline TIFF).
	/// </summary>
	public String EXIF_DateTimeDigitized
	{
		get
		{
			IntPtr pc = TIOParamsVals.TIOParamsValsGetValString(handle, 17);
			String r=Marshal.PtrToStringUni(pc);
			TImageEnViewContainer.IEFreeMem(pc);
			return r;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValString(handle, 17, value);		}

	}


	/// <summary>
	/// Sets or gets the fractions of seconds for the ExifDateTime tag
	/// </summary>
	public String EXIF_SubsecTime
	{
		get
		{
			IntPtr pc = TIOParamsVals.TIOParamsValsGetValString(handle, 18);
			String r=Marshal.PtrToStringUni(pc);
			TImageEnViewContainer.IEFreeMem(pc);
			return r;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValString(handle, 18, value);		}

	}


	/// <summary>
	/// Sets or gets the fractions of seconds for the TBCExifDateTimeOriginal tag
	/// </summary>
	public String EXIF_SubsecTimeOriginal
	{
		get
		{
			IntPtr pc = TIOParamsVals.TIOParamsValsGetValString(handle, 19);
			String r=Marshal.PtrToStringUni(pc);
			TImageEnViewContainer.IEFreeMem(pc);
			return r;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValString(handle, 19, value);		}

	}


	/// <summary>
	/// Sets or gets the fractions of seconds for the ExifDateTimeDigitized tag
	/// </summary>
	public String EXIF_SubsecTimeDigitized
	{
		get
		{
			IntPtr pc = TIOParamsVals.TIOParamsValsGetValString(handle, 20);
			String r=Marshal.PtrToStringUni(pc);
			TImageEnViewContainer.IEFreeMem(pc);
			return r;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValString(handle, 20, value);		}

	}


	/// <summary>
	/// Sets or gets the Flashpix format version supported by a FPXR file.
	/// </summary>
	public String EXIF_FlashPixVersion
	{
		get
		{
			IntPtr pc = TIOParamsVals.TIOParamsValsGetValString(handle, 21);
			String r=Marshal.PtrToStringUni(pc);
			TImageEnViewContainer.IEFreeMem(pc);
			return r;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValString(handle, 21, value);		}

	}


	/// <summary>
	/// This tag is used to record the name of an audio file related to the image data. The only relational information recorded here is the Exif audio file name and extension (an ASCII string consisting of 8 characters + '.' + 3 characters). The path is not recorded. 
	/// </summary>
	public String EXIF_RelatedSoundFile
	{
		get
		{
			IntPtr pc = TIOParamsVals.TIOParamsValsGetValString(handle, 22);
			String r=Marshal.PtrToStringUni(pc);
			TImageEnViewContainer.IEFreeMem(pc);
			return r;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValString(handle, 22, value);		}

	}

	/// <summary>
	/// This tag records the name of the camera owner, photographer or image creator. The detailed format is not specified, but it is recommended that the information be written as in the example below for ease of Interoperability. When the field is left blank, it is treated as unknown. 
	/// </summary>
	public String EXIF_Artist
	{
		get
		{
			IntPtr pc = TIOParamsVals.TIOParamsValsGetValString(handle, 24);
			String r=Marshal.PtrToStringUni(pc);
			TImageEnViewContainer.IEFreeMem(pc);
			return r;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValString(handle, 24, value);		}

	}


	/// <summary>
	/// Title tag used by Windows, encoded in UCS2
	/// </summary>
	public String EXIF_XPTitle
	{
		get
		{
			IntPtr pc = TIOParamsVals.TIOParamsValsGetValString(handle, 25);
			String r=Marshal.PtrToStringUni(pc);
			TImageEnViewContainer.IEFreeMem(pc);
			return r;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValString(handle, 25, value);		}

	}


	/// <summary>
	/// Comment tag used by Windows, encoded in UCS2
	/// </summary>
	public String EXIF_XPComment
	{
		get
		{
			IntPtr pc = TIOParamsVals.TIOParamsValsGetValString(handle, 26);
			String r=Marshal.PtrToStringUni(pc);
			TImageEnViewContainer.IEFreeMem(pc);
			return r;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValString(handle, 26, value);		}

	}


	/// <summary>
	/// Author tag used by Windows, encoded in UCS2
	/// </summary>
	public String EXIF_XPAuthor
	{
		get
		{
			IntPtr pc = TIOParamsVals.TIOParamsValsGetValString(handle, 27);
			String r=Marshal.PtrToStringUni(pc);
			TImageEnViewContainer.IEFreeMem(pc);
			return r;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValString(handle, 27, value);		}

	}

	/// <summary>
	/// Keywords tag used by Windows, encoded in UCS2
	/// </summary>
	public String EXIF_XPKeywords
	{
		get
		{
			IntPtr pc = TIOParamsVals.TIOParamsValsGetValString(handle, 28);
			String r=Marshal.PtrToStringUni(pc);
			TImageEnViewContainer.IEFreeMem(pc);
			return r;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValString(handle, 28, value);		}

	}


	/// <summary>
	/// Subject tag used by Windows, encoded in UCS2
	/// </summary>
	public String EXIF_XPSubject
	{
		get
		{
			IntPtr pc = TIOParamsVals.TIOParamsValsGetValString(handle, 29);
			String r=Marshal.PtrToStringUni(pc);
			TImageEnViewContainer.IEFreeMem(pc);
			return r;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValString(handle, 29, value);		}

	}


	/// <summary>
	/// Sets or gets the Rating tag used by Windows
	/// </summary>
	public int EXIF_XPRating
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 107);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 107, value);		}

	}

	/// <summary>
	/// Sets or gets the MakerNote tags.
	/// </summary>
	public IETagsHandler EXIF_MakerNote
	{
	// Each read builds a new IETagsHandler around the pointer the engine returns. Instances are
	// not cached here.
	get{return new IETagsHandler(TIOParamsVals.TIOParamsValsGetEXIF_MakerNote(handle));}
	}

	/// <summary>
	/// OLD EXIF specification: This is not the comment tag written by Nikon Capture in the caption of .NEF files! In this case please use EXIF_ImageDescription property.
	/// </summary>
	public String EXIF_UserComment
	{
		get
		{
			// This uses the wide-string channel. Its slot 0 is not the same as string slot 0,
			// which holds FileName.
			IntPtr pc = TIOParamsVals.TIOParamsValsGetValWString(handle, 0);
			String r=Marshal.PtrToStringUni(pc);
			TImageEnViewContainer.IEFreeMem(pc);
			return r;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValWString(handle, 0, value);		}

	}


	/// <summary>
	/// GPS Time Stamp: Hour.
	/// </summary>
	public double EXIF_GPSTimeStampHour
	{
		get
		{
			// Double slots 47 to 49 are the GPS time-stamp parts. Integer slot 47 (PNG_Interlaced)
			// and string slot 47 (EXIF_GPSDateStamp) are unrelated values.
			return TIOParamsVals.TIOParamsValsGetValDouble(handle, 47);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValDouble(handle, 47, value);		}

	}


	/// <summary>
	/// GPS Time Stamp: Minute.
	/// </summary>
	public double EXIF_GPSTimeStampMinute
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValDouble(handle, 48);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValDouble(handle, 48, value);		}

	}


	/// <summary>
	/// GPS Time Stamp: Second.
	/// </summary>
	public double EXIF_GPSTimeStampSecond
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValDouble(handle, 49);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValDouble(handle, 49, value);		}

	}

	/// <summary>
	/// GPS Track: Direction of movement, in degrees. 0-359.99.
	/// </summary>
	public double EXIF_GPSTrack
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValDouble(handle, 50);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValDouble(handle, 50, value);		}

	}


	/// <summary>
	/// GPS Destination Bearing: Bearing to destination, in degrees. 0-359.99.
	/// </summary>
	public double EXIF_GPSDestBearing
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValDouble(handle, 51);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValDouble(handle, 51, value);		}

	}

	/// <summary>
	/// Sets or gets the PDF file title.
	/// </summary>
	public String PDF_Title
	{
		get
		{
			IntPtr pc = TIOParamsVals.TIOParamsValsGetValString(handle, 30);
			String r=Marshal.PtrToStringUni(pc);
			TImageEnViewContainer.IEFreeMem(pc);
			return r;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValString(handle, 30, value);		}

	}


	/// <summary>
	/// Sets or gets the PDF file author.
	/// </summary>
	public String PDF_Author
	{
		get
		{
			IntPtr pc = TIOParamsVals.TIOParamsValsGetValString(handle, 31);
			String r=Marshal.PtrToStringUni(pc);
			TImageEnViewContainer.IEFreeMem(pc);
			return r;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValString(handle, 31, value);		}

	}


	/// <summary>
	/// Sets or gets the PDF file subject.
	/// </summary>
	public String PDF_Subject
	{
		get
		{
			IntPtr pc = TIOParamsVals.TIOParamsValsGetValString(handle, 32);
			String r=Marshal.PtrToStringUni(pc);
			TImageEnViewContainer.IEFreeMem(pc);
			return r;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValString(handle, 32, value);		}

	}


	/// <summary>
	/// Sets or gets the keywords tag of the PDF file.
	/// </summary>
	public String PDF_Keywords
	{
		get
		{
			IntPtr pc = TIOParamsVals.TIOParamsValsGetValString(handle, 33);
			String r=Marshal.PtrToStringUni(pc);
			TImageEnViewContainer.IEFreeMem(pc);
			return r;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValString(handle, 33, value);		}

	}


	/// <summary>
	/// Sets or gets the PDF creator tag.
	/// </summary>
	public String PDF_Creator
	{
		get
		{
			IntPtr pc = TIOParamsVals.TIOParamsValsGetValString(handle, 34);
			String r=Marshal.PtrToStringUni(pc);
			TImageEnViewContainer.IEFreeMem(pc);
			return r;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValString(handle, 34, value);		}

	}


	/// <summary>
	/// Sets or gets the PDF producer tag.
	/// </summary>
	public String PDF_Producer
	{
		get
		{
			IntPtr pc = TIOParamsVals.TIOParamsValsGetValString(handle, 35);
			String r=Marshal.PtrToStringUni(pc);
			TImageEnViewContainer.IEFreeMem(pc);
			return r;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValString(handle, 35, value);		}

	}


	/// <summary>
	/// Index of the image to be read.
	/// </summary>
	/// <value>Index of the image to be read. Set it 0 to least the first image. Set it to let the control pass the "next" image.</value>
	/// <remarks>Use GIF_*  Image control to set the index for multiple images in a single GIF. 
	/// To read last image set GIF_imageIndex = -1</remarks>
	public int GIF_ImageIndex
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 17);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 17, value);		}

	}


	/// <summary>
	/// Number of images into a GIF file
	/// </summary>
	/// <value>An positive value indicating the number of images into a GIF file</value>
	/// <remarks>Read the number of images only after read at least one of them</remarks>
	public int GIF_ImageCount
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 18);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 18, value);		}

	}


	/// <summary>
	/// Position in pixels, left of the upper corner of the current loaded/saved image.
	/// </summary>
	public int GIF_XPos
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 19);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 19, value);		}

	}


	/// <summary>
	/// Position in pixels, top of the upper corner of the current loaded/saved image.
	/// </summary>
	public int GIF_YPos
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 20);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 20, value);		}

	}

	/// <summary>
	/// Delay time in 1/100 seconds of the images to be read or written
	/// </summary>
	public int GIF_DelayTime
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 21);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 21, value);		}

	}


	/// <summary>
	/// When True: the image has a transparent color.
	/// </summary>
	public Boolean GIF_HasTransparentColor
	{
		get
		{
			if (TIOParamsVals.TIOParamsValsGetValInteger(handle, 22) != 0) return true; else return false;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 22, (value?(1):(0)));		}

	}


	/// <summary>
	/// Indicates whether the current image is interlaced.
	/// </summary>
	public Boolean GIF_Interlaced
	{
		get
		{
			if (TIOParamsVals.TIOParamsValsGetValInteger(handle, 23) != 0) return true; else return false;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 23, (value?(1):(0)));		}

	}


	/// <summary>
	/// The width of the window contained in the GIFIEGIF_WinWidth and GIFIEGIF_WinHeight properties is the absolute limit of the width of any image drawn on it. Images may be smaller than the window, but will be clipped if they are larger than the window.
	/// </summary>
	public int GIF_WinWidth
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 24);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 24, value);		}

	}


	/// <summary>
	/// The height of the window contained in the GIFIEGIF_WinWidth and GIFIEGIF_WinHeight properties is the absolute limit of the height of any image drawn on it. Images may be smaller than the window, but will be clipped if they are larger than the window.
	/// </summary>
	public int GIF_WinHeight
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 25);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 25, value);		}

	}


	/// <summary>
	/// A byte which contains the approximate aspect ratio of the original (source) image pixel. The value contained in ack is retio = (ack + 15) / 64. If ack is 0, then no aspect ratio is indicated, otherwise the aspect of the original picture can be calculated with the above formula.
	/// </summary>
	public int GIF_Ratio
	{
		// The stored byte is not the ratio itself. Ratio = (value + 15) / 64, so 49 gives 64 / 64
		// = 1.0. A stored 0 means no ratio is given.
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 26);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 26, value);		}

	}


	/// <summary>
	/// 5 colorspaces JPEG images supported
	/// </summary>
	public enum JPEGColorSpace
	{
		/// <summary>
		/// These values go to slot 27 as they are. The order fixes the integer for each colour
		/// space.
		/// </summary>
		RGB = 0,
		GrayScale = 1,
		YCbCr = 2,
		CMYK = 3,
		YCbCrK = 4,
	}


	/// <summary>
	/// Sets or gets the colorspace of the JPEG files to be saved.
	/// </summary>
	public IOParams.JPEGColorSpace JPEG_ColorSpace
	{
		get
		{
			return (IOParams.JPEGColorSpace)TIOParamsVals.TIOParamsValsGetValInteger(handle, 27);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 27, (int)value);		}

	}


	/// <summary>
	/// Gets or sets the quality of the JPEG image being saved.
	/// </summary>
	/// <value>An integer from 0 (minimum quality) to 100 (maximum quality).</value>
	/// <remarks>If is 100, 75 or 50 then the corresponding Photoshop's JPEG quality/compression level will be used (because Photoshop export only 3 settings).</remarks>
	public int JPEG_Quality
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 28);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 28, value);		}

	}


	/// <summary>
	/// DCT conversion method for JPEG files
	/// </summary>
	public enum JPEGDCTMethod
	{
		ISLOW = 0,
		IFAST = 1,
		FLOAT = 2,
	}


	public IOParams.JPEGDCTMethod JPEG_DCTMethod
	{
		get
		{
			return (IOParams.JPEGDCTMethod)TIOParamsVals.TIOParamsValsGetValInteger(handle, 29);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 29, (int)value);		}

	}


	/// <summary>
	/// When True: calculates an optimal Huffman's table while saving a JPEG image.
	/// </summary>
	public Boolean JPEG_OptimalHuffman
	{
		get
		{
			if (TIOParamsVals.TIOParamsValsGetValInteger(handle, 30) != 0) return true; else return false;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 30, (value?(1):(0)));		}

	}


	/// <summary>
	/// Smooth functionality when saving JPEG files (not implemented yet)
	/// </summary>
	public int JPEG_Smooth
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 31);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 31, value);		}

	}

	/// <summary>
	/// Chroma subsampling for JPEG files - Be careful to change this property if the quality factor is not satisfactory. The HIGH settings produces more artifacts around high contrast color edges, but is smaller. The LOW settings produces better quality images at the cost of a 50% increase in compressed image sizes.
	/// </summary>
	public enum JPEGCromaSubsampling
	{
		/// <summary>
		/// MEDIUM is 0 and HIGH is 1, so the numbering does not follow the order of strength.
		/// </summary>
		MEDIUM = 0,
		HIGH = 1,
		NONE = 2,
	}


	public IOParams.JPEGCromaSubsampling JPEG_CromaSubsampling
	{
		get
		{
			return (IOParams.JPEGCromaSubsampling)TIOParamsVals.TIOParamsValsGetValInteger(handle, 108);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 108, (int)value);		}

	}


	/// <summary>
	/// When True: saves JPEG file as "progressive" otherwise as "baseline"
	/// </summary>
	public Boolean JPEG_Progressive
	{
		get
		{
			if (TIOParamsVals.TIOParamsValsGetValInteger(handle, 32) != 0) return true; else return false;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 32, (value?(1):(0)));		}

	}


	/// <summary>
	/// The scale for reading JPEG files.
	/// </summary>
	public enum JPEGScale
	{
		/// <summary>
		/// AutoCalc is 0. JPEG_UsedScale (slot 34) reports the divisor actually applied.
		/// </summary>
		AutoCalc = 0,
		FullSize = 1,
		Half = 2,
		Quarter = 3,
		Eighth = 4,
	}


	public IOParams.JPEGScale JPEG_Scale
	{
		get
		{
			return (IOParams.JPEGScale)TIOParamsVals.TIOParamsValsGetValInteger(handle, 33);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 33, (int)value);		}

	}

	/// <summary>
	/// The real scale (1 = FullSize, 2 = 1/2 size, 4 = 1/4 size, 8 = 1/8 size)
	/// </summary>
	public int JPEG_UsedScale
	{
		get
		{
			// This reports the divisor, not the JPEGScale member. For example, Quarter is
			// requested as 3 but is reported here as 4.
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 34);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 34, value);		}

	}


	/// <summary>
	/// Number of warnings while reading a JPEG file.
	/// </summary>
	public int JPEG_WarningTot
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 35);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 35, value);		}

	}

	/// <summary>
	/// Code of the last warning while reading a JPEG file.
	/// </summary>
	public int JPEG_WarningCode
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 36);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 36, value);		}

	}


	/// <summary>
	/// JPEG original width.
	/// </summary>
	public int JPEG_OriginalWidth
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 37);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 37, value);		}

	}


	/// <summary>
	/// JPEG original height.
	/// </summary>
	public int JPEG_OriginalHeight
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 38);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 38, value);		}

	}


	/// <summary>
	/// Determines the PCX version when saving a new PCX file.
	/// </summary>
	/// <example>
	/// IEView1.IO.PCX_Version := 0  (PC Paintbrush 2.5)
	/// IEView1.IO.PCX_Version := 5  (PC Paintbrush 3.0 and later)
	/// </example>
	public int PCX_Version
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 39);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 39, value);		}

	}


	/// <summary>
	/// When PCX_Version&lt;5 sets or gets the compression used when saving a PCX file.
	/// </summary>
	public enum PCXCompression
	{
		Uncompressed = 0,
		RLE = 1,
	}


	public IOParams.PCXCompression PCX_Compression
	{
		get
		{
			return (IOParams.PCXCompression)TIOParamsVals.TIOParamsValsGetValInteger(handle, 40);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 40, (int)value);		}

	}


	/// <summary>
	/// BMP Version used when saving images.
	/// </summary>
	public enum BMPVersion
	{
		BM = 0,
		BM3 = 1,
		BMOS2V1 = 2,
		BMOS2V2 = 3,
	}


	public IOParams.BMPVersion BMP_Version
	{
		get
		{
			return (IOParams.BMPVersion)TIOParamsVals.TIOParamsValsGetValInteger(handle, 41);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 41, (int)value);		}

	}


	/// <summary>
	/// BMP Compression used when saving images.
	/// </summary>
	public enum BMPCompression
	{
		Uncompressed = 0,
		RLE = 1,
	}


	public IOParams.BMPCompression BMP_Compression
	{
		get
		{
			return (IOParams.BMPCompression)TIOParamsVals.TIOParamsValsGetValInteger(handle, 42);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 42, (int)value);		}

	}

	/// <summary>
	/// ICO index of the current image to be read or written.
	/// </summary>
	public int ICO_ImageIndex
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 43);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 43, value);		}

	}


	/// <summary>
	/// CUR index of the current image to be read or written.
	/// </summary>
	public int CUR_ImageIndex
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 44);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 44, value);		}

	}


	/// <summary>
	/// Sets or gets the horizontal cursor hot spot.
	/// </summary>
	public int CUR_XHotSpot
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 45);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 45, value);		}

	}


	/// <summary>
	/// Sets or gets the vertical cursor hot spot.
	/// </summary>
	public int CUR_YHotSpot
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 46);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 46, value);		}

	}


	/// <summary>
	/// When True: saves a PNG image as Interlaced
	/// </summary>
	public Boolean PNG_Interlaced
	{
		get
		{
			if (TIOParamsVals.TIOParamsValsGetValInteger(handle, 47) != 0) return true; else return false;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 47, (value?(1):(0)));		}

	}


	/// <summary>
	/// Filter method of PNG files to be saved.
	/// </summary>
	public enum PNGFilter
	{
		/// <summary>
		/// The numbering is None, Sub, Paeth, Up, Avg, All. Paeth is 2, so the values do not follow
		/// the PNG filter-type numbers.
		/// </summary>
		None = 0,
		Sub = 1,
		Paeth = 2,
		Up = 3,
		Avg = 4,
		All = 5,
	}


	public IOParams.PNGFilter PNG_Filter
	{
		get
		{
			return (IOParams.PNGFilter)TIOParamsVals.TIOParamsValsGetValInteger(handle, 48);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 48, (int)value);		}

	}

	/// <summary>
	/// The compression level  of PNG files to be saved (0-9)
	/// </summary>
	public int PNG_Compression
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 49);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 49, value);		}

	}


	/// <summary>
	/// Position in pixels of the TGA image to be saved, from top
	/// </summary>
	public int TGA_XPos
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 50);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 50, value);		}

	}


	/// <summary>
	/// Position in pixels of the TGA image to be saved, from left
	/// </summary>
	public int TGA_YPos
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 51);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 51, value);		}

	}


	/// <summary>
	/// When True: saves the TGA image using the run-length encoding compression algorithm.
	/// </summary>
	public Boolean TGA_Compressed
	{
		get
		{
			if (TIOParamsVals.TIOParamsValsGetValInteger(handle, 52) != 0) return true; else return false;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 52, (value?(1):(0)));		}

	}


	/// <summary>
	/// When True: saves the TGA image as gray-level
	/// </summary>
	public Boolean TGA_GrayLevel
	{
		get
		{
			if (TIOParamsVals.TIOParamsValsGetValInteger(handle, 53) != 0) return true; else return false;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 53, (value?(1):(0)));		}

	}


	/// <summary>
	/// Gets/Sets the number of frames involved while reading or writing an AVI file.
	/// </summary>
	public int AVI_FrameCount
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 54);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 54, value);		}

	}


	/// <summary>
	/// Gets or sets the frame delay time of the currently loaded AVI file. The frame delay is expressed in seconds.
	/// </summary>
	/// <remarks>To gets a linear scrolling time uses this formula:
	/// float scrollTime = AVI_FrameCount * AVI_FrameDelayTime;</remarks>
	public double AVI_FrameDelayTime
	{
		get
		{
			// The value is in seconds. For example, 100 frames at 0.04 gives a total of 4 seconds.
			return TIOParamsVals.TIOParamsValsGetValDouble(handle, 55);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValDouble(handle, 55, value);		}

	}


	/// <summary>
	/// Exif image orientation
	/// </summary>
	public enum EXIFOrientation
	{
		/// <summary>
		/// These values start at 1, as the EXIF orientation values do. A slot holding 0 casts to an
		/// unnamed value.
		/// </summary>
		TopLeftSide = 1,
		TopRightSide = 2,
		BottomRightSide = 3,
		BottomLeftSide = 4,
		LeftSideTop = 5,
		RightSideTop = 6,
		RightSideBottom = 7,
		LeftSideBottom = 8,
	}


	public IOParams.EXIFOrientation EXIF_Orientation
	{
		get
		{
			return (IOParams.EXIFOrientation)TIOParamsVals.TIOParamsValsGetValInteger(handle, 56);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 56, (int)value);		}

	}


	/// <summary>
	/// Exif resolution unit
	/// </summary>
	public enum EXIFResolutionUnit
	{
		NoUnit = 1,
		Inch = 2,
		Centimeter = 3,
	}


	public IOParams.EXIFResolutionUnit EXIF_ResolutionUnit
	{
		get
		{
			return (IOParams.EXIFResolutionUnit)TIOParamsVals.TIOParamsValsGetValInteger(handle, 57);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 57, (int)value);		}

	}


	/// <summary>
	/// Exif YCbCr positioning
	/// </summary>
	public enum EXIFYCbCrPositioning
	{
		CenterOfPixelArray = 1,
		DatumPoint = 2,
	}


	public IOParams.EXIFYCbCrPositioning EXIF_YCbCrPositioning
	{
		get
		{
			return (IOParams.EXIFYCbCrPositioning)TIOParamsVals.TIOParamsValsGetValInteger(handle, 58);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 58, (int)value);		}

	}


	/// <summary>
	/// Exif exposure program
	/// </summary>
	public enum EXIFExposureProgram
	{
		ManualControl = 1,
		ProgramNormal = 2,
		AperturePriority = 3,
		ShutterPriority = 4,
		ProgramCreative = 5,
		ProgramAction = 6,
		PortraitMode = 7,
		LandscapeMode = 8,
	}


	public IOParams.EXIFExposureProgram EXIF_ExposureProgram
	{
		get
		{
			return (IOParams.EXIFExposureProgram)TIOParamsVals.TIOParamsValsGetValInteger(handle, 59);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 59, (int)value);		}

	}


	/// <summary>
	/// Exif metering mode
	/// </summary>
	public int EXIF_MeteringMode
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 60);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 60, value);		}

	}


	/// <summary>
	/// Exif light source
	/// </summary>
	public int EXIF_LightSource
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 61);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 61, value);		}

	}


	/// <summary>
	/// Exif flash state
	/// </summary>
	public int EXIF_Flash
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 62);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 62, value);		}

	}


	/// <summary>
	/// Exif colorspace
	/// </summary>
	public int EXIF_ColorSpace
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 63);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 63, value);		}

	}


	/// <summary>
	/// Exif image width in pixels
	/// </summary>
	public int EXIF_ImageWidth
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 64);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 64, value);		}

	}


	/// <summary>
	/// Exif image height in pixels
	/// </summary>
	public int EXIF_ImageHeight
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 65);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 65, value);		}

	}


	/// <summary>
	/// Exif focal plane resolution unit
	/// </summary>
	public enum EXIFFocalPlaneResolutionUnit
	{
		NoUnit = 1,
		Inch = 2,
		Centimeter = 3,
	}


	public IOParams.EXIFFocalPlaneResolutionUnit EXIF_FocalPlaneResolutionUnit
	{
		get
		{
			return (IOParams.EXIFFocalPlaneResolutionUnit)TIOParamsVals.TIOParamsValsGetValInteger(handle, 66);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 66, (int)value);		}

	}


	/// <summary>
	/// Exif sensing method
	/// </summary>
	public int EXIF_SensingMethod
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 67);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 67, value);		}

	}


	/// <summary>
	/// Exif file source
	/// </summary>
	public int EXIF_FileSource
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 68);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 68, value);		}

	}


	/// <summary>
	/// Exif scene type
	/// </summary>
	public int EXIF_SceneType
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 69);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 69, value);		}

	}

	/// <summary>
	/// Gets or sets the transparent color of the GIF file. It has effect only when HasTransparentColorForGIF is TRUE.
	/// </summary>
	public IERGB GIF_TransparentColor
	{
	get{
		// The struct is zero-initialised and then filled in by the engine through the ref
		// argument. RGB slots 0 to 5 are GIF transparent, GIF background, ICO, CUR, PNG and TGA.
		IERGB rgb;
		rgb=new IERGB();
		TIOParamsVals.TIOParamsValsGetValRGB(handle, 0, ref rgb);
		return rgb;
		}
	// The colour is passed to the engine by value, so later changes to the caller's IERGB are not
	// seen.
	set{TIOParamsVals.TIOParamsValsSetValRGB(handle, 0, value);}
	}


	/// <summary>
	/// Gets or sets the background color of the GIF file. It has effect only when HasTransparentColorForGIF is TRUE.
	/// </summary>
	public IERGB GIF_Background
	{
	get{
		IERGB rgb;
		rgb=new IERGB();
		TIOParamsVals.TIOParamsValsGetValRGB(handle, 1, ref rgb);
		return rgb;
		}
	set{TIOParamsVals.TIOParamsValsSetValRGB(handle, 1, value);}
	}


	/// <summary>
	/// Not implemented.
	/// </summary>
	public IERGB ICO_Background
	{
	get{
		IERGB rgb;
		rgb=new IERGB();
		TIOParamsVals.TIOParamsValsGetValRGB(handle, 2, ref rgb);
		return rgb;
		}
	set{TIOParamsVals.TIOParamsValsSetValRGB(handle, 2, value);}
	}


	/// <summary>
	/// Not implemented.
	/// </summary>
	public IERGB CUR_Background
	{
	get{
		IERGB rgb;
		rgb=new IERGB();
		TIOParamsVals.TIOParamsValsGetValRGB(handle, 3, ref rgb);
		return rgb;
		}
	set{TIOParamsVals.TIOParamsValsSetValRGB(handle, 3, value);}
	}


	/// <summary>
	/// Background color of PNG file to be loaded or saved.
	/// </summary>
	public IERGB PNG_Background
	{
	get{
		IERGB rgb;
		rgb=new IERGB();
		TIOParamsVals.TIOParamsValsGetValRGB(handle, 4, ref rgb);
		return rgb;
		}
	set{TIOParamsVals.TIOParamsValsSetValRGB(handle, 4, value);}
	}


	/// <summary>
	/// Background color of TGA files to be loaded.
	/// </summary>
	public IERGB TGA_Background
	{
	get{
		IERGB rgb;
		rgb=new IERGB();
		TIOParamsVals.TIOParamsValsGetValRGB(handle, 5, ref rgb);
		return rgb;
		}
	set{TIOParamsVals.TIOParamsValsSetValRGB(handle, 5, value);}
	}


	/// <summary>
	/// Aspect ratio of TGA image to be saved.
	/// </summary>
	/// <remarks>The aspect ratio is given in the form width/height, so an aspect ratio of 2 indicate that an pixels are twice wide than high.
	/// Normally this doesn't need to be set before writing a TGA file, it is saved as 1.0.</remarks>
	public double TGA_AspectRatio
	{
		get
		{
			// Double slot 0 is the TGA aspect ratio. It is unrelated to integer slot 0
			// (BitsPerSample).
			return TIOParamsVals.TIOParamsValsGetValDouble(handle, 0);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValDouble(handle, 0, value);		}

	}

	/// <summary>
	/// Gamma value to use when loading and saving TGA images
	/// </summary>
	/// <remarks>Typical values are in the region 1.8 - 2.3
	/// 0 or 1 = no gamma correction. (default)</remarks>
	public double TGA_Gamma
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValDouble(handle, 1);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValDouble(handle, 1, value);		}

	}

	/// <summary>
	/// Exif X image resolution
	/// </summary>
	public double EXIF_XResolution
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValDouble(handle, 2);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValDouble(handle, 2, value);		}

	}


	/// <summary>
	/// Exif Y image resolution
	/// </summary>
	public double EXIF_YResolution
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValDouble(handle, 3);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValDouble(handle, 3, value);		}

	}


	/// <summary>
	/// Exif Exposure time, given in seconds.
	/// </summary>
	public double EXIF_ExposureTime
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValDouble(handle, 4);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValDouble(handle, 4, value);		}

	}


	/// <summary>
	/// Exif F number.
	/// </summary>
	public double EXIF_FNumber
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValDouble(handle, 5);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValDouble(handle, 5, value);		}

	}


	/// <summary>
	/// Exif compressed bits per pixel.
	/// </summary>
	public double EXIF_CompressedBitsPerPixel
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValDouble(handle, 6);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValDouble(handle, 6, value);		}

	}


	/// <summary>
	/// Exif shutter speed.
	/// </summary>
	public double EXIF_ShutterSpeedValue
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValDouble(handle, 7);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValDouble(handle, 7, value);		}

	}


	/// <summary>
	/// Exif aperture.
	/// </summary>
	public double EXIF_ApertureValue
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValDouble(handle, 8);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValDouble(handle, 8, value);		}

	}

	/// <summary>
	/// Exif brightness.
	/// </summary>
	public double EXIF_BrightnessValue
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValDouble(handle, 9);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValDouble(handle, 9, value);		}

	}


	/// <summary>
	/// Exif bias value in APEX.
	/// </summary>
	public double EXIF_ExposureBiasValue
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValDouble(handle, 10);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValDouble(handle, 10, value);		}

	}


	/// <summary>
	/// Exif max aperture.
	/// </summary>
	public double EXIF_MaxApertureValue
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValDouble(handle, 11);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValDouble(handle, 11, value);		}

	}


	/// <summary>
	/// Exif distance from the subject, measured in meters.
	/// </summary>
	public double EXIF_SubjectDistance
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValDouble(handle, 12);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValDouble(handle, 12, value);		}

	}


	/// <summary>
	/// Exif lens focal length.
	/// </summary>
	public double EXIF_FocalLength
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValDouble(handle, 13);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValDouble(handle, 13, value);		}

	}


	/// <summary>
	/// Exif CCD width
	/// </summary>
	public double EXIF_FocalPlaneXResolution
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValDouble(handle, 14);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValDouble(handle, 14, value);		}

	}


	/// <summary>
	/// Exif CCD height
	/// </summary>
	public double EXIF_FocalPlaneYResolution
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValDouble(handle, 15);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValDouble(handle, 15, value);		}

	}


	/// <summary>
	/// Gets the exposure index selected on the camera or input device when the image was shot.
	/// </summary>
	public double EXIF_ExposureIndex
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValDouble(handle, 16);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValDouble(handle, 16, value);		}

	}


	/// <summary>
	/// EXIF WhitePoint
	/// </summary>
	/// <remarks>White point (chromaticity coordinates) of ...</remarks>
	public double GetEXIF_WhitePoint(int index)
	{
		// The white point has two entries, index 0 and 1, in double-array 0. Any other index
		// throws before the engine is called.
		if (index >=0 && index <= 1)
			return TIOParamsVals.TIOParamsValsGetValDoubleArray(handle, 0, index);
		else
			throw new System.ArgumentOutOfRangeException("index");
	}

	public void SetEXIF_WhitePoint(int index, double value)
	{
		if (index >=0 && index <= 1)
			TIOParamsVals.TIOParamsValsSetValDoubleArray(handle, 0, index, value);
		else
			throw new System.ArgumentOutOfRangeException("index");
	}

	/// <summary>
	/// Gets or sets the chromaticity coordinates of the EXIF PrimaryChromaticities (tag 319). This array has 6 values between indexes 0 and 5.
	/// </summary>
	public double GetEXIF_PrimaryChromaticities(int index)
	{
		// The primary chromaticities have six entries, 0 to 5, in double-array 1.
		if (index >=0 && index <= 5)
			return TIOParamsVals.TIOParamsValsGetValDoubleArray(handle, 1, index);
		else
			throw new System.ArgumentOutOfRangeException("index");
	}

	public void SetEXIF_PrimaryChromaticities(int index, double value)
	{
		if (index >=0 && index <= 5)
			TIOParamsVals.TIOParamsValsSetValDoubleArray(handle, 1, index, value);
		else
			throw new System.ArgumentOutOfRangeException("index");
	}

	/// <summary>
	/// Gets or sets the EXIF YCbCrCoefficients. It is an array of 3 values that identifies the matrix coefficients for transformation of YCbCr image data to RGB image data.
	/// </summary>
	public double GetEXIF_YCbCrCoefficients(int index)
	{
		// The YCbCr coefficients have three entries, 0 to 2, in double-array 2.
		if (index >=0 && index <= 2)
			return TIOParamsVals.TIOParamsValsGetValDoubleArray(handle, 2, index);
		else
			throw new System.ArgumentOutOfRangeException("index");
	}

	public void SetEXIF_YCbCrCoefficients(int index, double value)
	{
		if (index >=0 && index <= 2)
			TIOParamsVals.TIOParamsValsSetValDoubleArray(handle, 2, index, value);
		else
			throw new System.ArgumentOutOfRangeException("index");
	}

	/// <summary>
	/// EXIF for reference black and while points.
	/// </summary>
	public double GetEXIF_ReferenceBlackWhite(int index)
	{
		// The reference black/white array has six entries, 0 to 5, in double-array 3.
		if (index >=0 && index <= 5)
			return TIOParamsVals.TIOParamsValsGetValDoubleArray(handle, 3, index);
		else
			throw new System.ArgumentOutOfRangeException("index");
	}

	/// <summary>
	/// This is the setter for double-array 3, despite not having a Set prefix.
	/// </summary>
	public void EXIF_ReferenceBlackWhite(int index, double value)
	{
		if (index >=0 && index <= 5)
			TIOParamsVals.TIOParamsValsSetValDoubleArray(handle, 3, index, value);
		else
			throw new System.ArgumentOutOfRangeException("index");
	}

	/// <summary>
	/// Gets or sets an EXIF tag with information about the ISO speed and ISO latitude of the camera or input device as specified in ISO 12232.
	/// </summary>
	public int EXIF_ISOSpeedRatings(int index)
	{
		// The ISO ratings are stored as doubles in array 4. The cast truncates toward zero, so
		// 199.9 reads as 199.
		if (index >=0 && index <= 1)
			return (int)TIOParamsVals.TIOParamsValsGetValDoubleArray(handle, 4, index);
		else
			throw new System.ArgumentOutOfRangeException("index");
	}

	public void SetEXIF_ISOSpeedRatings(int index, int value)
	{
		// The int is widened to double for storage. Values are exact up to 2^53.
		if (index >=0 && index <= 1)
			TIOParamsVals.TIOParamsValsSetValDoubleArray(handle, 4, index, value);
		else
			throw new System.ArgumentOutOfRangeException("index");
	}

	/// <summary>
	/// J2000 compression file, rate (px * bits / 8)
	/// </summary>
	public double J2000_Rate
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValDouble(handle, 17);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValDouble(handle, 17, value);		}

	}


	/// <summary>
	/// Provides access to the IPTC information.
	/// </summary>
	public IPTC_Info IPTC_Info
	{
		get
		{
			// This is built once from the list pointer fetched on first access. Later reads return
			// the same wrapper, even after Load or ResetInfo.
			if (m_iptc_info==null) m_iptc_info=new IPTC_Info(TIEIPTCInfoList.TIOParamsValsIPTCInfoList(handle));
			return m_iptc_info;
		}
	}

	/// <summary>
	/// Provides access to all the DICOM tags
	/// </summary>
	public DICOM_Info DICOM_Info
	{
		get
		{
			// This is cached the same way as IPTC_Info, so the first call fixes which native tag
			// list the wrapper refers to.
			if (m_dicom_info==null) m_dicom_info=new DICOM_Info(TIEDicomTags.TIOParamsValsDICOMTags(handle));
			return m_dicom_info;
		}
	}


	/// <summary>
	/// Provides access to all the JPEG markers
	/// </summary>
	public JPEGMarkers JPEG_Markers
	{
		get
		{
			// The engine function name reads "MakerList", but this is the list that backs the JPEG
			// markers wrapper.
			if (m_jpegmarkers==null) m_jpegmarkers=new JPEGMarkers(TIEMarkerList.TIOParamsValsJPEGMakerList(handle));
			return m_jpegmarkers;
		}
	}

	/// <summary>
	/// Provides access to the Imaging annotation tags from a TIFF file.
	/// </summary>
	public IEImagingAnnotations ImagingAnnotations
	{
		get
		{
			// This is created once and reused for the life of this object.
			if (m_imagingannotations==null) m_imagingannotations=new IEImagingAnnotations(TIEImagingAnnot.TIOParamsValsGetImagingAnnot(handle));
			return m_imagingannotations;
		}
	}
		
		/// <summary>
	/// Use it to know when to save EXIF_* information in the file. If false EXIF information will not be saved.
	/// </summary>
	public Boolean EXIF_HasEXIFData
	{
		get
		{
			// This flag has its own native accessor rather than an integer slot. When it is false,
			// the EXIF_* values are not written out.
			return TIOParamsVals.TIOParamsValsGetEXIF_HasEXIFData(handle);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetEXIF_HasEXIFData(handle, value);		}

	}

	public int TIFF_JPEGQuality
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 70);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 70, value);		}

	}


////////

	/// <summary>
	/// PDF or PS paper width
	/// </summary>
	public int PDF_PaperWidth
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 71);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 71, value);		}

	}


	/// <summary>
	/// PDF or PS paper height
	/// </summary>
	public int PDF_PaperHeight
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 72);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 72, value);		}

	}


	/// <summary>
	/// PDF compression
	/// </summary>
	public enum PDFCompression
	{
		UNCOMPRESSED = 0,
		RLE = 1,
		G4FAX = 2,
		G3FAX2D = 3,
		JPEG = 4,
		LZW = 5,
	}


	public IOParams.PDFCompression PDF_Compression
	{
		get
		{
			return (IOParams.PDFCompression)TIOParamsVals.TIOParamsValsGetValInteger(handle, 73);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 73, (int)value);		}

	}

	/// <summary>
	/// PS paper width
	/// </summary>
	public int PS_PaperWidth
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 74);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 74, value);		}

	}


	/// <summary>
	/// PS paper height
	/// </summary>
	public int PS_PaperHeight
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 75);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 75, value);		}

	}

	/// <summary>
	/// PS compression
	/// </summary>
	public enum PSCompression
	{
		RLE = 0,
		G4FAX = 1,
		G3FAX2D = 2,
		JPEG = 3,
	}


	public IOParams.PSCompression PS_Compression
	{
		get
		{
			return (IOParams.PSCompression)TIOParamsVals.TIOParamsValsGetValInteger(handle, 76);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 76, (int)value);		}

	}


	/// <summary>
	/// Index of the image to be read.
	/// </summary>
	/// <value>Index of the image to be read. Set it 0 to least the first image. Set it to let the control pass the "next" image.</value>
	/// <remarks> To read last image set DCX_ImageIndex = -1</remarks>
	public int DCX_ImageIndex
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 77);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 77, value);		}

	}

	/// <summary>
	/// Title/Name used in the PostScript
	/// </summary>
	public String PS_Title
	{
		get
		{
			IntPtr pc = TIOParamsVals.TIOParamsValsGetValString(handle, 23);
			String r=Marshal.PtrToStringUni(pc);
			TImageEnViewContainer.IEFreeMem(pc);
			return r;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValString(handle, 23, value);		}

	}

////////



	/// <summary>
	/// Number of frames selected for saving an animation file (MNG for instance)
	/// </summary>
	public int MEDIAFILE_FrameCount
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 78);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 78, value);		}

	}


	/// <summary>
	/// Frame delay (in milliseconds) used when saving an animation file (MNG for instance)
	/// </summary>
	public double MEDIAFILE_FrameDelayTime
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValDouble(handle, 79);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValDouble(handle, 79, value);		}

	}

////////

	/// <summary>
	/// When True auto adjust colors when load a RAW image
	/// </summary>
	public Boolean RAW_AutoAdjustColors
	{
		get
		{
			if (TIOParamsVals.TIOParamsValsGetValInteger(handle, 80) != 0) return true; else return false;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 80, (value?(1):(0)));		}

	}


	/// <summary>
	/// If this property is true the JPEG that is embedded in some RAW files will be returned.
	/// </summary>
	/// <remarks>RAW_HalfSize is ignored when this property is TRUE;
	/// RAW_HalfSized, RAW_UseAutoWB, RAW_UseCameraWB and RAW_QuickInterpolate are ignored when this property is TRUE;
	/// JPEG is always full-sized and entirely converted (not tiled);
	/// The current canvas content is replaced when returned JPEG is FALSE;
	/// This property is FALSE by default. New in version 6.0.</remarks>
	public Boolean RAW_GetEmbeddedJpeg
	{
		get
		{
			if (TIOParamsVals.TIOParamsValsGetValInteger(handle, 122) != 0) return true; else return false;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 122, (value?(1):(0)));		}

	}


	/// <summary>
	/// Enable auto-adjust of the JPEG orientation
	/// </summary>
	public Boolean JPEG_EnableAdjustOrientation
	{
		get
		{
			if (TIOParamsVals.TIOParamsValsGetValInteger(handle, 81) != 0) return true; else return false;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 81, (value?(1):(0)));		}

	}


	/// <summary>
	/// Reads the thumbnail of the JPEG embedded in the EXIF information.
	/// </summary>
	public Boolean JPEG_GetExifThumbnail
	{
		get
		{
			if (TIOParamsVals.TIOParamsValsGetValInteger(handle, 82) != 0) return true; else return false;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 82, (value?(1):(0)));		}

	}


	/// <summary>
	/// Enable or disable the loading of layers from a PSD file.
	/// </summary>
	public Boolean PSD_LoadLayers
	{
		get
		{
			if (TIOParamsVals.TIOParamsValsGetValInteger(handle, 83) != 0) return true; else return false;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 83, (value?(1):(0)));		}

	}


	/// <summary>
	/// When IsResource is true applies the resource properties when loading or saving an image.
	/// </summary>
	public Boolean PSD_ReplaceLayers
	{
		get
		{
			if (TIOParamsVals.TIOParamsValsGetValInteger(handle, 102) != 0) return true; else return false;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 102, (value?(1):(0)));		}

	}


	/// <summary>
	/// Gets or sets whether to read the RAW image shrinked or full sized
	/// </summary>
	/// <value>When is TRUE the RAW image is half-sized (because we sacrifice the precision to obtain a faster image loading). Do not combine RAW_HalfSize, RAW_UseAutoWB, RAW_UseCameraWB or RAW_QuickInterpolate.</value>
	public Boolean RAW_HalfSize
	{
		get
		{
			if (TIOParamsVals.TIOParamsValsGetValInteger(handle, 87) != 0) return true; else return false;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 87, (value?(1):(0)));		}

	}


	/// <summary>
	/// Gets or sets whether to use the auto white balance algorithm when loading a RAW file
	/// </summary>
	/// <value>When is TRUE it uses a white balance algorithm to set the color balance when reading a RAW image. Do not combine RAW_HalfSize, RAW_UseAutoWB, RAW_UseCameraWB or RAW_QuickInterpolate.</value>
	public Boolean RAW_UseAutoWB
	{
		get
		{
			if (TIOParamsVals.TIOParamsValsGetValInteger(handle, 88) != 0) return true; else return false;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 88, (value?(1):(0)));		}

	}


	/// <summary>
	/// Gets or sets whether to use the white balance specified by the camera when loading a RAW file
	/// </summary>
	/// <value>When is TRUE it uses the white balance specifyed by the camera when reading a RAW image. Do not combine RAW_HalfSize, RAW_UseAutoWB, RAW_UseCameraWB or RAW_QuickInterpolate.</value>
	public Boolean RAW_UseCameraWB
	{
		get
		{
			if (TIOParamsVals.TIOParamsValsGetValInteger(handle, 89) != 0) return true; else return false;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 89, (value?(1):(0)));		}

	}


	/// <summary>
	/// Gets or sets the Gamma value used when reading a RAW image.
	/// </summary>
	/// <value>Must be in 0 .. 100 and is used to get a lighter/darker image. If is 0 a default value is used. Default value is 30.</value>
	public double RAW_Gamma
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValDouble(handle, 18);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValDouble(handle, 18, value);		}

	}


	/// <summary>
	/// Gets or sets the Bright value used when reading a RAW image.
	/// </summary>
	/// <value>Must be in 0 .. 100 and is used to get a lighter/darker image. Default value is 1.</value>
	public double RAW_Bright
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValDouble(handle, 19);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValDouble(handle, 19, value);		}

	}


	/// <summary>
	/// Enable or disable transparency handling for BMP and GIF files.
	/// </summary>
	public Boolean BMP_HandleTransparency
	{
		get
		{
			if (TIOParamsVals.TIOParamsValsGetValInteger(handle, 90) != 0) return true; else return false;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 90, (value?(1):(0)));		}

	}

	/// <summary>
	/// XMP info tag (encoded in UCS2 - XML format)
	/// </summary>
	public String XMP_Info
	{
		get
		{
			IntPtr pc = TIOParamsVals.TIOParamsValsGetValString(handle, 36);
			String r=Marshal.PtrToStringUni(pc);
			TImageEnViewContainer.IEFreeMem(pc);
			return r;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValString(handle, 36, value);		}

	}


	/// <summary>
	/// Gets or sets whether to used highly degraded algorithms to load the RAW image (speed):
	/// </summary>
	public Boolean RAW_QuickInterpolate
	{
		get
		{
			if (TIOParamsVals.TIOParamsValsGetValInteger(handle, 91) != 0) return true; else return false;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 91, (value?(1):(0)));		}

	}


	/// <summary>
	/// Reads the camera, useful to distinct RAW image types.
	/// </summary>
	public String RAW_Camera
	{
		get
		{
			IntPtr pc = TIOParamsVals.TIOParamsValsGetValString(handle, 37);
			String r=Marshal.PtrToStringUni(pc);
			TImageEnViewContainer.IEFreeMem(pc);
			return r;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValString(handle, 37, value);		}

	}


	/// <summary>
	/// Parameters passed to dcraw program
	/// </summary>
	public String RAW_ExtraParams
	{
		get
		{
			IntPtr pc = TIOParamsVals.TIOParamsValsGetValString(handle, 41);
			String r=Marshal.PtrToStringUni(pc);
			TImageEnViewContainer.IEFreeMem(pc);
			return r;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValString(handle, 41, value);		}

	}

	/// <summary>
	/// GPS Version ID tag value
	/// </summary>
	public String EXIF_GPSVersionID
	{
		get
		{
			IntPtr pc = TIOParamsVals.TIOParamsValsGetValString(handle, 42);
			String r=Marshal.PtrToStringUni(pc);
			TImageEnViewContainer.IEFreeMem(pc);
			return r;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValString(handle, 42, value);		}

	}


	/// <summary>
	/// GPS Measure Mode: Indicates the measurement mode.
	/// </summary>
	public String EXIF_GPSMeasureMode
	{
		get
		{
			IntPtr pc = TIOParamsVals.TIOParamsValsGetValString(handle, 44);
			String r=Marshal.PtrToStringUni(pc);
			TImageEnViewContainer.IEFreeMem(pc);
			return r;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValString(handle, 44, value);		}

	}


	/// <summary>
	/// GPS Status: Indicates the status of the Exif image.
	/// </summary>
	public String EXIF_GPSStatus
	{
		get
		{
			IntPtr pc = TIOParamsVals.TIOParamsValsGetValString(handle, 43);
			String r=Marshal.PtrToStringUni(pc);
			TImageEnViewContainer.IEFreeMem(pc);
			return r;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValString(handle, 43, value);		}

	}

	/// <summary>
	/// GPS Track: Description of the units used: K = kilometers, M = miles, N = knots.
	/// </summary>
	public String EXIF_GPSTrackRef
	{
		get
		{
			IntPtr pc = TIOParamsVals.TIOParamsValsGetValString(handle, 45);
			String r=Marshal.PtrToStringUni(pc);
			TImageEnViewContainer.IEFreeMem(pc);
			return r;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValString(handle, 45, value);		}

	}


	/// <summary>
	/// GPS Destination Bearing: Description of the units used: K = kilometers, M = miles, N = knots.
	/// </summary>
	public String EXIF_GPSDestBearingRef
	{
		get
		{
			IntPtr pc = TIOParamsVals.TIOParamsValsGetValString(handle, 46);
			String r=Marshal.PtrToStringUni(pc);
			TImageEnViewContainer.IEFreeMem(pc);
			return r;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValString(handle, 46, value);		}

	}

	/// <summary>
	/// GPS Time and Date of the measurement
	/// </summary>
	public String EXIF_GPSDateStamp
	{
		get
		{
			IntPtr pc = TIOParamsVals.TIOParamsValsGetValString(handle, 47);
			String r=Marshal.PtrToStringUni(pc);
			TImageEnViewContainer.IEFreeMem(pc);
			return r;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValString(handle, 47, value);		}

	}

	/// <summary>
	/// Exif exposure mode
	/// </summary>
	public int EXIF_ExposureMode
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 92);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 92, value);		}

	}


	/// <summary>
	/// Exif white balance
	/// </summary>
	public int EXIF_WhiteBalance
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 93);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 93, value);		}

	}


	/// <summary>
	/// Exif focal length in 35mm film
	/// </summary>
	public int EXIF_FocalLengthIn35mmFilm
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 94);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 94, value);		}

	}


	/// <summary>
	/// Exif scene capture type
	/// </summary>
	public int EXIF_SceneCaptureType
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 95);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 95, value);		}

	}


	/// <summary>
	/// Exif gain control
	/// </summary>
	public int EXIF_GainControl
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 96);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 96, value);		}

	}


	/// <summary>
	/// Exif contrast
	/// </summary>
	public int EXIF_Contrast
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 97);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 97, value);		}

	}


	/// <summary>
	/// Exif saturation
	/// </summary>
	public int EXIF_Saturation
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 98);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 98, value);		}

	}


	/// <summary>
	/// Exif sharpness
	/// </summary>
	public int EXIF_Sharpness
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 99);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 99, value);		}

	}


	/// <summary>
	/// Exif subject distance range
	/// </summary>
	public int EXIF_SubjectDistanceRange
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 100);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 100, value);		}

	}

////////

	/// <summary>
	/// An identifier asigned uniquely to each image.
	/// </summary>
	/// <remarks>Can be used on the "client" side to locate a particular image.</remarks>
	public String EXIF_ImageUniqueID
	{
		get
		{
			IntPtr pc = TIOParamsVals.TIOParamsValsGetValString(handle, 38);
			String r=Marshal.PtrToStringUni(pc);
			TImageEnViewContainer.IEFreeMem(pc);
			return r;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValString(handle, 38, value);		}

	}


	/// <summary>
	/// Digital zoom ratio when the image was shot.
	/// </summary>
	/// <remarks>The digital zoom ratio when the image was shot. If the numerator of the recorded value is 0, this indicates that digital zoom was not used.</remarks>
	public double EXIF_DigitalZoomRatio
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValDouble(handle, 20);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValDouble(handle, 20, value);		}

	}


	/// <summary>
	/// EXIF GPS Latitude
	/// </summary>
	/// <remarks>Gets or sets the Latitude expressed in Degree/Minute/Second</remarks>
	public IOParams.GPSPosition EXIF_GPSLatitude
	{
		get
		{
			// The reference is stored as a double in slot 21 and cast back to the enum, so 2.0
			// reads as East. Each read makes four separate native calls.
			return new IOParams.GPSPosition((IOParams.GPSCoordinateReference)TIOParamsVals.TIOParamsValsGetValDouble(handle, 21), TIOParamsVals.TIOParamsValsGetValDouble(handle, 22), TIOParamsVals.TIOParamsValsGetValDouble(handle, 23), TIOParamsVals.TIOParamsValsGetValDouble(handle, 24));
		}
	set
		{
				// The four parts are written one at a time. The reference goes in as an integer
				// widened to double, so North, South, East and West become 0.0 to 3.0.
				TIOParamsVals.TIOParamsValsSetValDouble(handle, 21, (int)value.Reference);
				TIOParamsVals.TIOParamsValsSetValDouble(handle, 22, value.Degrees);
				TIOParamsVals.TIOParamsValsSetValDouble(handle, 23, value.Minutes);
				TIOParamsVals.TIOParamsValsSetValDouble(handle, 24, value.Seconds);
		}
	}


	/// <summary>
	/// EXIF GPS Longitude.
	/// </summary>
	/// <remarks>Gets or sets the Longitude expressed in Degree/Minute/Second</remarks>
	public IOParams.GPSPosition EXIF_GPSLongitude
	{
		get
		{
			// Double slots 25 to 28 are the reference, degrees, minutes and seconds, in the same
			// layout as the latitude at 21 to 24.
			return new IOParams.GPSPosition((IOParams.GPSCoordinateReference)TIOParamsVals.TIOParamsValsGetValDouble(handle, 25), TIOParamsVals.TIOParamsValsGetValDouble(handle, 26), TIOParamsVals.TIOParamsValsGetValDouble(handle, 27), TIOParamsVals.TIOParamsValsGetValDouble(handle, 28));
		}
	set
		{
				TIOParamsVals.TIOParamsValsSetValDouble(handle, 25, (int)value.Reference);
				TIOParamsVals.TIOParamsValsSetValDouble(handle, 26, value.Degrees);
				TIOParamsVals.TIOParamsValsSetValDouble(handle, 27, value.Minutes);
				TIOParamsVals.TIOParamsValsSetValDouble(handle, 28, value.Seconds);
		}
	}

	/// <summary>
	/// GPS Destination Latitude.
	/// </summary>
	/// <remarks>Gets or sets the Latitude expressed in Degree/Minute/Second</remarks>
	public IOParams.GPSPosition EXIF_GPSDestLatitude
	{
		get
		{
			// The destination latitude uses double slots 29 to 32.
			return new IOParams.GPSPosition((IOParams.GPSCoordinateReference)TIOParamsVals.TIOParamsValsGetValDouble(handle, 29), TIOParamsVals.TIOParamsValsGetValDouble(handle, 30), TIOParamsVals.TIOParamsValsGetValDouble(handle, 31), TIOParamsVals.TIOParamsValsGetValDouble(handle, 32));
		}
	set
		{
				TIOParamsVals.TIOParamsValsSetValDouble(handle, 29, (int)value.Reference);
				TIOParamsVals.TIOParamsValsSetValDouble(handle, 30, value.Degrees);
				TIOParamsVals.TIOParamsValsSetValDouble(handle, 31, value.Minutes);
				TIOParamsVals.TIOParamsValsSetValDouble(handle, 32, value.Seconds);
		}
	}

	/// <summary>
	/// GPS Destination Longitude.
	/// </summary>
	/// <remarks>Gets or sets the Longitude expressed in Degree/Minute/Second</remarks>
	public IOParams.GPSPosition EXIF_GPSDestLongitude
	{
		get
		{
			// The destination longitude uses double slots 33 to 36.
			return new IOParams.GPSPosition((IOParams.GPSCoordinateReference)TIOParamsVals.TIOParamsValsGetValDouble(handle, 33), TIOParamsVals.TIOParamsValsGetValDouble(handle, 34), TIOParamsVals.TIOParamsValsGetValDouble(handle, 35), TIOParamsVals.TIOParamsValsGetValDouble(handle, 36));
		}
	set
		{
				TIOParamsVals.TIOParamsValsSetValDouble(handle, 33, (int)value.Reference);
				TIOParamsVals.TIOParamsValsSetValDouble(handle, 34, value.Degrees);
				TIOParamsVals.TIOParamsValsSetValDouble(handle, 35, value.Minutes);
				TIOParamsVals.TIOParamsValsSetValDouble(handle, 36, value.Seconds);
		}
	}

	/// <summary>
	/// GPS Altitude
	/// </summary>
	/// <remarks>Gets or sets the Altitude expressed in Reference/Altitude</remarks>
	public IOParams.GPSAltitude EXIF_GPSAltitude
	{
		get
		{
			// Slot 37 is the reference (0 above sea level, 1 below) and slot 38 is the altitude
			// value. The value is not signed by the reference.
			return new IOParams.GPSAltitude((IOParams.GPSAltitudeReference)TIOParamsVals.TIOParamsValsGetValDouble(handle, 37), TIOParamsVals.TIOParamsValsGetValDouble(handle, 38));
		}
	set
		{
				TIOParamsVals.TIOParamsValsSetValDouble(handle, 37, (int)value.Reference);
				TIOParamsVals.TIOParamsValsSetValDouble(handle, 38, value.Altitude);
		}
	}


	/// <summary>
	/// GPS Speed.
	/// </summary>
	/// <remarks>Gets or sets the Speed expressed in Reference/Speed</remarks>
	public IOParams.GPSSpeed EXIF_GPSSpeed
	{
		get
		{
			// Slot 39 is the speed unit and slot 40 is the value.
			return new IOParams.GPSSpeed((IOParams.GPSSpeedReference)TIOParamsVals.TIOParamsValsGetValDouble(handle, 39), TIOParamsVals.TIOParamsValsGetValDouble(handle, 40));
		}
	set
		{
				TIOParamsVals.TIOParamsValsSetValDouble(handle, 39, (int)value.Reference);
				TIOParamsVals.TIOParamsValsSetValDouble(handle, 40, value.Speed);
		}
	}

	/// <summary>
	/// GPS Image Direction.
	/// </summary>
	/// <remarks>Gets or sets the Direction expressed in Reference/Direction</remarks>
	public IOParams.GPSDirection EXIF_GPSImgDirection
	{
		get
		{
			// Slot 41 selects true or magnetic direction and slot 42 holds the angle.
			return new IOParams.GPSDirection((IOParams.GPSDirectionReference)TIOParamsVals.TIOParamsValsGetValDouble(handle, 41), TIOParamsVals.TIOParamsValsGetValDouble(handle, 42));
		}
	set
		{
				TIOParamsVals.TIOParamsValsSetValDouble(handle, 41, (int)value.Reference);
				TIOParamsVals.TIOParamsValsSetValDouble(handle, 42, value.Direction);
		}
	}

	/// <summary>
	/// GPS Destination Distance.
	/// </summary>
	/// <remarks>Gets or sets the Distance expressed in Reference/Distance</remarks>
	public IOParams.GPSDistance EXIF_GPSDestDistance
	{
		get
		{
			// Slot 43 is the distance unit and slot 44 is the value.
			return new IOParams.GPSDistance((IOParams.GPSDistanceReference)TIOParamsVals.TIOParamsValsGetValDouble(handle, 43), TIOParamsVals.TIOParamsValsGetValDouble(handle, 44));
		}
	set
		{
				TIOParamsVals.TIOParamsValsSetValDouble(handle, 43, (int)value.Reference);
				TIOParamsVals.TIOParamsValsSetValDouble(handle, 44, value.Distance);
		}
	}

	/// <summary>
	/// GPS Satellites: Satellites used for measurement.
	/// </summary>
	public String EXIF_GPSSatellites
	{
		get
		{
			IntPtr pc = TIOParamsVals.TIOParamsValsGetValString(handle, 39);
			String r=Marshal.PtrToStringUni(pc);
			TImageEnViewContainer.IEFreeMem(pc);
			return r;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValString(handle, 39, value);		}

	}


	/// <summary>
	/// GPS Map Datum.
	/// </summary>
	public String EXIF_GPSMapDatum
	{
		get
		{
			IntPtr pc = TIOParamsVals.TIOParamsValsGetValString(handle, 40);
			String r=Marshal.PtrToStringUni(pc);
			TImageEnViewContainer.IEFreeMem(pc);
			return r;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValString(handle, 40, value);		}

	}


	/// <summary>
	/// GPS Dilution Of Precision.
	/// </summary>
	public double EXIF_GPSDOP
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValDouble(handle, 45);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValDouble(handle, 45, value);		}

	}

	/// <summary>
	/// Reset the EXIF information.
	/// </summary>
	public void ResetEXIF()
	{
       TIOParamsVals.TIOParamsResetEXIF(handle);
	}


	/// <summary>
	/// Resets the file information (not the images).
	/// </summary>
	/// <param name="items">can be 0 (default) which resets everything or a combination (addition) of the following constant\n1 - ResetAnnotations\n2 - ResetDicomTags\n4 - ResetEXIF\n8 - ResetICC\n16 - ResetIPTC\n32 - ResetJPEGMarkers\n
	/// 64 - ResetXMP\n 128 - ResetOtherTextMetaData</param>
	public void ResetInfo(int items = 0)
	{
       // Pass 0 to reset everything, or add the Rst* flags to reset only those items. For example,
       // RstEXIF + RstXMP = 68 resets only EXIF and XMP. Images are not affected.
       TIOParamsVals.TIOParamsResetInfo(handle, items);
	}



	/// <summary>
	/// Regenerate the EXIF thumbnail.
	/// </summary>
	public void UpdateEXIFThumbnail()
	{
       TIOParamsVals.TIOParamsUpdateEXIFThumbnail(handle);
	}

	/// <summary>
	/// These are single-bit values, so any sum of distinct flags is unambiguous. Valid combinations
	/// run from 1 to 255.
	/// </summary>
	public const int RstAnnotations			= 1;	// Annotations
	public const int RstDicomTags			= 2;	// DICOM Tags
	public const int RstEXIF				= 4;	// EXIF
	public const int RstICC					= 8;	// ICC
	public const int RstIPTC				= 16;	// IPTC
	public const int RstJPEGMarkers			= 32;	// JPEG Markers
	public const int RstXMP					= 64;	// XMP
	public const int RstOtherTextMeta		= 128;	// Other text metadata

	/// <summary>
	/// Sets or gets the HD Photo image quality.
	/// </summary>
	public double HDP_ImageQuality
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValDouble(handle, 46);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValDouble(handle, 46, value);		}

	}


	/// <summary>
	/// Sets or gets if HD Photo compression is lossless.
	/// </summary>
	public Boolean HDP_Lossless
	{
		get
		{
			if (TIOParamsVals.TIOParamsValsGetValInteger(handle, 110) != 0) return true; else return false;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 110, (value?(1):(0)));		}

	}


	/// <summary>
	/// Indicates whether the DICOM file contains image data.
	/// </summary>
	public Boolean DICOM_ContainsImage
	{
		get
		{
			if (TIOParamsVals.TIOParamsValsGetValInteger(handle, 127) != 0) return true; else return false;		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 127, (value?(1):(0)));		}

	}


	/// <summary>
	/// Original width when an image is returned as multiple tiles
	/// </summary>
	public int OriginalWidth
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 111);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 111, value);		}

	}


	/// <summary>
	/// Original height when an image is returned as multiple tiles
	/// </summary>
	public int OriginalHeight
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 112);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 112, value);		}

	}

	public enum BMPRAWChannelOrder
	{
		RGB = 0,
		BGR = 1,
	}


	/// <summary>
	/// Relative order of color planes in memory for saving a raw BMP
	/// </summary>
	public IOParams.BMPRAWChannelOrder BMPRAW_ChannelOrder
	{
		get
		{
			return (IOParams.BMPRAWChannelOrder)TIOParamsVals.TIOParamsValsGetValInteger(handle, 113);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 113, (int)value);		}

	}


	public enum BMPRAWPlanes
	{
		Interleaved = 0,
		Planar = 1,
	}


	/// <summary>
	/// The color planes configuration used when saving a raw BMP
	/// </summary>
	public IOParams.BMPRAWPlanes BMPRAW_Planes
	{
		get
		{
			return (IOParams.BMPRAWPlanes)TIOParamsVals.TIOParamsValsGetValInteger(handle, 114);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 114, (int)value);		}

	}


	/// <summary>
	/// Bytes of alignment for rows when reading or writing a raw BMP
	/// </summary>
	public int BMPRAW_RowAlign
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 115);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 115, value);		}

	}


	/// <summary>
	/// Bytes to skip from beginning of file when reading or writing a raw BMP
	/// </summary>
	public int BMPRAW_HeaderSize
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 116);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 116, value);		}

	}

	public enum BMPRAWDataFormat
	{
		Binary = 0,
		TextDecimal = 1,
		TextHex = 2,
	}


	/// <summary>
	/// Data format used when reading or writing a raw BMP
	/// </summary>
	public IOParams.BMPRAWDataFormat BMPRAW_DataFormat
	{
		get
		{
			return (IOParams.BMPRAWDataFormat)TIOParamsVals.TIOParamsValsGetValInteger(handle, 117);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 117, (int)value);		}

	}

	/// <summary>
	/// Provides access to the user defined information in key/value pairs
	/// </summary>
	public IEDictionary Dict
	{
		get
		{
			// This is created on first access and reused.
			if (m_dict==null) m_dict=new IEDictionary(TIOParamsVals.TIOParamsValsGetDict(handle));
			return m_dict;
		}
	}

////////


	public double DICOM_WindowCenterOffset
	{
		get
		{
			// Double slot 80 here is not integer slot 80, which is RAW_AutoAdjustColors.
			return TIOParamsVals.TIOParamsValsGetValDouble(handle, 80);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValDouble(handle, 80, value);		}

	}


	/// <summary>
	/// Intercept term of the rescale operation of DICOM
	/// </summary>
	public double DICOM_RescaleIntercept
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValDouble(handle, 81);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValDouble(handle, 81, value);		}

	}


	/// <summary>
	/// Rescale slope of DICOM
	/// </summary>
	public double DICOM_RescaleSlope
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValDouble(handle, 82);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValDouble(handle, 82, value);		}

	}


	/// <summary>
	/// Specifies the Dicom bit rate when saving  Jpeg 2000 (px * bits / 8)
	/// </summary>
	public double DICOM_J2000Rate
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValDouble(handle, 83);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValDouble(handle, 83, value);		}

	}


	/// <summary>
	/// Value between 1 and 100 that determines the quality of the saved image.
	/// </summary>
	public double J2000_Quality
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValDouble(handle, 86);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValDouble(handle, 86, value);		}

	}


	/// <summary>
	/// Window Center of DICOM
	/// </summary>
	public double DICOM_WindowCenter
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValDouble(handle, 84);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValDouble(handle, 84, value);		}

	}

	/// <summary>
	/// Window Width of DICOM
	/// </summary>
	public double DICOM_WindowWidth
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValDouble(handle, 85);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValDouble(handle, 85, value);		}

	}

	public enum DicomRange
	{
		/// <summary>
		/// These integers go to slot 119 as they are. Adjust is 0.
		/// </summary>
		Adjust = 0,
		SetBlackWhite = 1,
	}


	/// <summary>
	/// Gets or sets the Dicom conversion settings: Adjust is the default value and create and adjustable pictures. SetBlackWhite means that there are no adjustments in the output.
	/// </summary>
	public IOParams.DicomRange DICOM_Range
	{
		get
		{
			return (IOParams.DicomRange)TIOParamsVals.TIOParamsValsGetValInteger(handle, 119);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 119, (int)value);		}

	}

	/// <summary>
	/// The compression types
	/// </summary>
	public enum DicomCompression
	{
		/// <summary>
		/// The values 0 to 10 are stored in slot 120 directly. Reordering them would change what
		/// the engine receives.
		/// </summary>
		Uncompressed_Implicit = 0,
		Uncompressed = 1,
		Uncompressed_BE = 2,
		RLE = 3,
		LSJPEG1 = 4,
		LSJPEG2 = 5,
		JPEG = 6,
		JPEG12Bit = 7,
		JPEG2000 = 8,
		LosslessJPEG2000 = 9,
		MPEG = 10,
	}


	public IOParams.DicomCompression DICOM_Compression
	{
		get
		{
			return (IOParams.DicomCompression)TIOParamsVals.TIOParamsValsGetValInteger(handle, 120);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 120, (int)value);		}

	}


	/// <summary>
	/// Jpeg Quality (1 is the worse - 100 is the best)
	/// </summary>
	public int DICOM_JPEGQuality
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 121);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 121, value);		}

	}

	public enum ICOFormat
	{
		ICO = 0,
		PNG = 1,
	}


	/// <summary>
	/// The format of icons, allows for saving in PNG format
	/// </summary>
	public IOParams.ICOFormat ICO_Format
	{
		get
		{
			return (IOParams.ICOFormat)TIOParamsVals.TIOParamsValsGetValInteger(handle, 123);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 123, (int)value);		}

	}


	/// <summary>
	/// Subsampling applied by the J2K library.
	/// </summary>
	public int J2000_SubSamplingH
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 124);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 124, value);		}

	}


	/// <summary>
	/// Subsampling applied by the J2K library.
	/// </summary>
	public int J2000_SubSamplingV
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 125);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 125, value);		}

	}

	/// <summary>
	/// Specifies the number of levels of resolution to skip in the JPEG 2000.
	/// </summary>
	public int J2000_Reduce
	{
		get
		{
			return TIOParamsVals.TIOParamsValsGetValInteger(handle, 126);		}

		set
		{
			TIOParamsVals.TIOParamsValsSetValInteger(handle, 126, value);		}

	}
		/// <summary>
		/// Structure containing a GPS Altitude information.
		/// </summary>
	public struct GPSAltitude
	{
		/// <summary>
		/// This struct is a plain value carrier. The setter copies its fields into slots 37 and 38
		/// and keeps no reference to it.
		/// </summary>
		public IOParams.GPSAltitudeReference Reference;
		public double Altitude;

		public GPSAltitude(IOParams.GPSAltitudeReference Ref, double Alt){
			this.Reference = Ref;
			this.Altitude = Alt;
}
}


/// <summary>
/// Structure containing a GPS position that consists in degrees, minutes and seconds with a north/south/est/west reference.
/// </summary>
public struct GPSPosition
{
	/// <summary>
	/// A plain value type. The GPS properties copy these four fields into consecutive double slots,
	/// with the reference first.
	/// </summary>
	public IOParams.GPSCoordinateReference Reference;
	public double Degrees;
	public double Minutes;
	public double Seconds;

	public GPSPosition(IOParams.GPSCoordinateReference refe, double degr, double minu, double seco){
		this.Reference = refe;
		this.Degrees = degr;
		this.Minutes = minu;
		this.Seconds = seco;
	}
}


/// <summary>
/// Structure containing a GPS Speed information.
/// </summary>
public struct GPSSpeed
{
	public IOParams.GPSSpeedReference Reference;
	public double Speed;

	public GPSSpeed(IOParams.GPSSpeedReference Ref, double Spe){
		this.Reference = Ref;
		this.Speed = Spe;
}
}

/// <summary>
/// Structure containing a GPS Direction information.
/// </summary>
public struct GPSDirection
{
	public IOParams.GPSDirectionReference Reference;
	public double Direction;

	public GPSDirection(IOParams.GPSDirectionReference Ref, double Dir){
		this.Reference = Ref;
		this.Direction = Dir;
}
}

/// <summary>
/// Structure containing a GPS Distance information.
/// </summary>
public struct GPSDistance
{
	public IOParams.GPSDistanceReference Reference;
	public double Distance;

	public GPSDistance(IOParams.GPSDistanceReference Ref, double Dis){
		this.Reference = Ref;
		this.Distance = Dis;
}
}

	/// <summary>
	/// GPS altitude reference
	/// </summary>
	public enum GPSAltitudeReference
	{
		/// <summary>
		/// These integers are what the GPS setters store, widened to double. The getters cast them
		/// back after truncating.
		/// </summary>
		AboveSeaLevel = 0,
		BelowSeaLevel = 1,
	}


	/// <summary>
	/// GPS coordinate reference
	/// </summary>
	public enum GPSCoordinateReference
	{
		/// <summary>
		/// This enum is shared by latitude and longitude. The code does not stop a latitude from
		/// being given East or West.
		/// </summary>
		North = 0,
		South = 1,
		East = 2,
		West = 3,
	}


	/// <summary>
	/// GPS direction reference
	/// </summary>
	public enum GPSDirectionReference
	{
		TrueDirection = 0,
		MagneticDirection = 1,
	}


	/// <summary>
	/// GPS distance reference
	/// </summary>
	public enum GPSDistanceReference
	{
		Kilometers = 0,
		Miles = 1,
		Knots = 2,
	}


	/// <summary>
	/// GPS speed reference
	/// </summary>
	public enum GPSSpeedReference
	{
		KilometersPerHour = 0,
		MilesPerHour = 1,
		Knots = 2,
	}
}
}
