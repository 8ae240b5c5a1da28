/*
 * Describes a sheet of labels as measurements: page size, top-left margins, label size, gaps
 * between labels, and how many labels fit across and down. DisplayedName decorates Name for lists.
 * Write and ReadFrom store the layout in a versioned binary form, with byte-array wrappers around
 * the BinaryWriter/BinaryReader overloads. The overloads let the layout be embedded in a larger
 * stream.
 */
using System.IO;

namespace Kernel.dotnet.ReportGenerator
{
    public class LabelProperties
    {
        public string Name { get; set; }

        public string DisplayedName
        {
            get
            {
                // Non-user-defined entries are bracketed and the selected one is prefixed with
                // '*'. A selected, non-user-defined "A4" shows as "*[A4]".
                string value = Name;
                if (!IsUserDefined)
                    value = "[" + Name + "]";
                if (IsSelected)
                    return string.Format("*{0}", value);
                return value;
            }
        }

        /// <summary>
        /// A new instance describes a 21 × 29.7 page holding 2 × 2 labels of 8 × 3, with 1 margins
        /// and 0.5 gaps.
        /// </summary>
        public double PageWidth { get; set; } = 21;
        public double PageHeight { get; set; } = 29.7;

        public double MarginLeft { get; set; } = 1;
        public double MarginTop { get; set; } = 1;

        public double LabelWidth { get; set; } = 8;
        public double LabelHeight { get; set; } = 3;

        public double DistanceHorizontal { get; set; } = 0.5;
        public double DistanceVertical { get; set; } = 0.5;

        public int NumberOfLabelsHorizontal { get; set; } = 2;
        public int NumberOfLabelsVertical { get; set; } = 2;

        /// <summary>
        /// These three flags are not part of the binary form written by Write.
        /// </summary>
        public bool IsSelected = false;
        public bool IsUserDefined = false;
        public bool IsSystemDefined = false;

        public override string ToString()
        {
            return Name;
        }

        public byte[] Write()
        {
            using (MemoryStream m = new MemoryStream())
            {
                using (BinaryWriter bw = new BinaryWriter(m))
                {
                    Write(bw);
                    return m.ToArray();
                }
            }
        }

        public void Write(BinaryWriter bw)
        {
            // Version 1 appends the two label counts after the eight measurements. ReadFrom uses
            // this number to decide whether to read them.
            bw.Write(1);//version
            // BinaryWriter rejects a null string, so Name must be set before writing.
            bw.Write(Name);
            bw.Write(PageWidth);
            bw.Write(PageHeight);
            bw.Write(MarginLeft);
            bw.Write(MarginTop);
            bw.Write(LabelWidth);
            bw.Write(LabelHeight);
            bw.Write(DistanceHorizontal);
            bw.Write(DistanceVertical);
            bw.Write(NumberOfLabelsHorizontal);
            bw.Write(NumberOfLabelsVertical);
        }

        public void ReadFrom(byte[] data)
        {
            using (MemoryStream m = new MemoryStream(data))
            {
                using (BinaryReader br = new BinaryReader(m))
                {
                    ReadFrom(br);
                    return;
                }
            }
        }

        public void ReadFrom(BinaryReader br)
        {
            int version = br.ReadInt32();

            Name = br.ReadString();
            PageWidth = br.ReadDouble();
            PageHeight = br.ReadDouble();
            MarginLeft = br.ReadDouble();
            MarginTop = br.ReadDouble();
            LabelWidth = br.ReadDouble();
            LabelHeight = br.ReadDouble();
            DistanceHorizontal = br.ReadDouble();
            DistanceVertical = br.ReadDouble();
            // Data written as version 0 ends after the gaps, so the label counts keep their
            // current values (2 and 2 on a fresh instance).
            if (version >= 1)
            {
                NumberOfLabelsHorizontal = br.ReadInt32();
                NumberOfLabelsVertical = br.ReadInt32();
            }
        }
    }
}
