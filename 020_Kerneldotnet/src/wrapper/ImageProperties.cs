/*
 * Drawing and picture options for saved images, with their defaults and a versioned binary format.
 * Write always emits version 2: the type, eight flags, orientation, DPI, AddBorders and
 * BlackWhite. ReadFrom always reads the version-0 fields and reads later groups only when the
 * stored version allows them, so anything an older stream lacks keeps its default.
 */
using System;
using System.IO;


namespace Kernel.dotnet.wrapper
{
#region ImageProperties
	/******************/
	public class ImageProperties
	/******************/
	{
  	public SavedPictureType Type;
    public DrawingOrientation Orientation;
		public bool ShowInfillSymbols;
		public bool ShowInfillIDs;
    public bool ShowEdgeIDs;
    public bool ShowNodeIDs;
    public bool ShowCompositionIDs;
    public bool ShowDimensions;
    public bool ShowCoordinates;
    public bool ShowInfillLetters;
    public bool BlackWhite;
    public DrawingQuality DPI;
    // Picture Properties
    public bool AddBorders;

    /// <summary>
    /// SizingMode, Position, TextScalePercent and ScaleRatio are not part of the binary format, so
    /// a Write followed by ReadFrom resets them to their defaults.
    /// </summary>
    public ImageSizingMode SizingMode;
    public ImagePosition Position;
    public UInt32 TextScalePercent;
    public UInt32 ScaleRatio;

    public ImageProperties()
    {
      Type = SavedPictureType.DEFAULT;
      Orientation = DrawingOrientation.DEFAULT;
      ShowInfillSymbols = true;
      ShowInfillIDs = false;
      ShowEdgeIDs = false;
      ShowNodeIDs = false;
      ShowCompositionIDs = false;
      ShowDimensions = true;
      ShowCoordinates = false;
      ShowInfillLetters = true;
      BlackWhite = false;

      DPI = DrawingQuality.DEFAULT;

      AddBorders = false;

      SizingMode = ImageSizingMode.ZOOMED;
      Position = ImagePosition.CENTER;
      TextScalePercent = 100;
      ScaleRatio = 0;
    }

    public void Write(BinaryWriter bw)
    {
      // ReadFrom matches fields by position, so the write order must match its reads, and new
      // fields can only be appended under a higher version.
      int version = 2;

      bw.Write(version);
      // BinaryWriter writes enums cast to int as 4 bytes and bools as 1 byte each.
      bw.Write((int)Type);
      bw.Write(ShowInfillSymbols);
      bw.Write(ShowInfillIDs);
      bw.Write(ShowEdgeIDs);
      bw.Write(ShowNodeIDs);
      bw.Write(ShowCompositionIDs);
      bw.Write(ShowDimensions);
      bw.Write(ShowCoordinates);
      bw.Write(ShowInfillLetters);
      // Orientation, DPI and AddBorders form the version-1 group, read after the flags; BlackWhite
      // is the only version-2 field.
      bw.Write((int)Orientation);
      bw.Write((int)DPI);
      bw.Write(AddBorders);
      bw.Write(BlackWhite);
    }

    public static ImageProperties ReadFrom(BinaryReader br)
    {
      ImageProperties props = new ImageProperties();
      int version = 0;

      // Version 0
      version = br.ReadInt32();
      // A truncated stream makes BinaryReader throw EndOfStreamException partway through.
      props.Type = (SavedPictureType)br.ReadInt32();
      props.ShowInfillSymbols = br.ReadBoolean();
      props.ShowInfillIDs = br.ReadBoolean();
      props.ShowEdgeIDs = br.ReadBoolean();
      props.ShowNodeIDs = br.ReadBoolean();
      props.ShowCompositionIDs = br.ReadBoolean();
      props.ShowDimensions = br.ReadBoolean();
      props.ShowCoordinates = br.ReadBoolean();
      props.ShowInfillLetters = br.ReadBoolean();

      // For example, a version-1 stream supplies orientation, DPI and borders, while BlackWhite
      // keeps its default of false. A version above 2 reads the same fields as version 2 and
      // leaves any extra bytes unread.
      if (version >= 1)
      {
        // Version 1
        props.Orientation = (DrawingOrientation)br.ReadInt32();
        props.DPI = (DrawingQuality)br.ReadInt32();
        props.AddBorders = br.ReadBoolean();
      }

      if (version >= 2)
      {
        // Version 2
        props.BlackWhite = br.ReadBoolean();
      }

      return props;
    }
	}
	/**********************/
	#endregion
}
