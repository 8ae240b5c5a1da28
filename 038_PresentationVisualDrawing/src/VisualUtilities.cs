/*
 * Provides static helpers that duplicate element lists, resource dictionaries and hot-spot lists,
 * along with equality comparers for graphics resources and XML attribute writers. The resource
 * comparers are layered: the basic one checks the basic pen, basic brush and font through the pen,
 * brush and font comparers, and the complex one adds the selected, hovering and grouped pens and
 * brushes. Each GetHashCode is built from the members its Equals compares and returns 0 for null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.Utils;
using Presentation.VisualDrawing.Elements;
using Presentation.VisualDrawing.Graphics;

namespace Presentation.VisualDrawing
{
	public class VisualUtilities
	{
		/// <summary>
		/// The result has the same count and order as the input, with each entry replaced by its
		/// Clone result.
		/// </summary>
		public static List<VisualDrawingElement> DeepCopy( List<VisualDrawingElement> pList )
		{
			return pList.Select( element => element.Clone() ).ToList();
		}

		/// <summary>
		/// The result is keyed by each clone's own Id, not by the original key. pRscCopyMap maps
		/// each original resource to its clone. Dictionary.Add throws ArgumentException if two
		/// clones share an Id or if two original values are equal as keys.
		/// </summary>
		public static Dictionary<Guid , VisualGraphicsResource> DeepCopy( Dictionary<Guid , VisualGraphicsResource> pDictionary , out Dictionary<VisualGraphicsResource, VisualGraphicsResource> pRscCopyMap )
		{
			var resultDictionary = new Dictionary<Guid , VisualGraphicsResource>();
			pRscCopyMap = new Dictionary<VisualGraphicsResource, VisualGraphicsResource>();

			foreach ( var i in pDictionary )
			{
				var clone = i.Value.Clone();
				resultDictionary.Add( clone.Id, clone );
				pRscCopyMap.Add( i.Value, clone );
			}

			return resultDictionary;
		}

		public static List<VisualHotSpot> DeepCopy( List<VisualHotSpot> pList )
		{
			return pList.Select( hotSpot => hotSpot.Copy() ).ToList();
		}

		public class VisualGraphicsResourceComparer : IEqualityComparer<VisualGraphicsResource>
		{
			private readonly VisualBrushComparer _brushComparer = new VisualBrushComparer();
			private readonly VisualFontComparer _fontComparer = new VisualFontComparer();
			private readonly VisualPenComparer _penComparer = new VisualPenComparer();

			private const int P = 31;

			/// <summary>
			/// Only the basic members are compared here; the selected, hovering and grouped members
			/// are left to the complex comparer.
			/// </summary>
			public virtual bool Equals( VisualGraphicsResource x , VisualGraphicsResource y )
			{
				return _penComparer.Equals( x.VBasicPen , y.VBasicPen ) && _brushComparer.Equals( x.VBasicBrush , y.VBasicBrush ) && _fontComparer.Equals( x.VFont , y.VFont );
			}

			public virtual int GetHashCode( VisualGraphicsResource obj )
			{
				return obj != null ? GetHashCode( obj.VBasicPen , obj.VBasicBrush , obj.VFont ) : 0;
			}

			/// <summary>
			/// Multiplies the running value by P before each later non-null part is added. Example:
			/// pen 2, brush 5, font 7 gives 2, then 2*31+5 = 67, then 67*31+7 = 2084. With a null
			/// pen it gives 0*31+5 = 5, then 162.
			/// </summary>
			public int GetHashCode( VisualPen p , VisualBrush b = null , VisualFont f = null )
			{
				var result = 0;

				if ( p != null )
					result += _penComparer.GetHashCode( p );
				if ( b != null )
				{
					result *= P;
					result += _brushComparer.GetHashCode( b );
				}
				if ( f != null )
				{
					result *= P;
					result += _fontComparer.GetHashCode( f );
				}

				return result;
			}
		}

		public class ComplexVisualGraphicsResourceComparer : VisualGraphicsResourceComparer
		{
			/// <summary>
			/// The class keeps its own instances because the base class's comparers are private.
			/// </summary>
			private readonly VisualBrushComparer _brushComparer;
			private readonly VisualFontComparer _fontComparer;
			private readonly VisualPenComparer _penComparer;

			public ComplexVisualGraphicsResourceComparer()
			{
				_brushComparer = new VisualBrushComparer();
				_fontComparer = new VisualFontComparer();
				_penComparer = new VisualPenComparer();
			}

			/// <summary>
			/// Two resources are equal only when the base check passes and the three state pens and
			/// three state brushes also match, nine members in all.
			/// </summary>
			public override bool Equals( VisualGraphicsResource x , VisualGraphicsResource y )
			{
				return base.Equals( x , y ) && _penComparer.Equals( x.VSelectedPen , y.VSelectedPen )
					&&
					_penComparer.Equals( x.VHoveringPen , y.VHoveringPen )
					&&
					_penComparer.Equals( x.VGroupedPen , y.VGroupedPen )
					&&
					_brushComparer.Equals( x.VSelectedBrush , y.VSelectedBrush )
					&&
					_brushComparer.Equals( x.VHoveringBrush , y.VHoveringBrush )
					&&
					_brushComparer.Equals( x.VGroupedBrush , y.VGroupedBrush );
			}

			public override int GetHashCode( VisualGraphicsResource obj )
			{
				return obj != null ? GetHashCode( obj.VBasicPen , obj.VSelectedPen , obj.VHoveringPen , obj.VGroupedPen , obj.VBasicBrush , obj.VSelectedBrush , obj.VHoveringBrush , obj.VGroupedBrush , obj.VFont ) : 0;
			}

			public int GetHashCode( VisualPen p , VisualPen pSel , VisualPen pHov , VisualPen pGro , VisualFont f )
			{
				return GetHashCode( p , pSel , pHov , pGro , null , null , null , null , f );
			}

			public int GetHashCode( VisualPen p , VisualPen pSel , VisualPen pHov , VisualPen pGro , VisualBrush b = null , VisualBrush bSel = null , VisualBrush bHov = null , VisualBrush bGro = null , VisualFont f = null )
			{
				// Non-null pens are folded first, then non-null brushes, then the font, all in a
				// long. Because + binds tighter than ^, each step XORs the running value with the
				// part hash plus the constant and two shifts of the running value. Null slots are
				// filtered out, so only the order of the non-null parts counts.
				var result = ( new[] { p , pSel , pHov , pGro } ).Where( x => x != null ).Aggregate( ( long )0 , ( current , pen ) => current ^ _penComparer.GetHashCode( pen ) + 0x9e3779b9 + ( current << 6 ) + ( current >> 2 ) );
				result = ( new[] { b , bSel , bHov , bGro } ).Where( x => x != null ).Aggregate( result , ( current , brush ) => current ^ _brushComparer.GetHashCode( brush ) + 0x9e3779b9 + ( current << 6 ) + ( current >> 2 ) );
				if ( f != null )
					result ^= _fontComparer.GetHashCode( f ) + 0x9e3779b9 + ( result << 6 ) + ( result >> 2 );

				return (int) result;
			}
		}

		public class VisualBrushComparer : IEqualityComparer<VisualBrush>
		{
			public bool Equals( VisualBrush x , VisualBrush y )
			{
				// Two nulls are equal and a single null is not. Color uses ApproximateEquals,
				// style must match exactly, and images must both be null or be Equals.
				return x == null ? y == null : y != null && x.Color.ApproximateEquals( y.Color ) && x.Style == y.Style && ( x.Image == null ? y.Image == null : y.Image != null && x.Image.Equals( y.Image ) );
			}

			public int GetHashCode( VisualBrush obj )
			{
				return obj != null ? obj.Image != null ? HashCodeUtil.Hash( obj.Color , obj.Style , obj.Image ) : HashCodeUtil.Hash( obj.Color , obj.Style ) : 0;
			}
		}

		public class VisualFontComparer : IEqualityComparer<VisualFont>
		{
			public bool Equals( VisualFont x , VisualFont y )
			{
				// A null family name and an empty one count as the same. Size goes through
				// ApproximateComparer, and bold, italic and underline must all match.
				return x == null ? y == null : y != null && ( !string.IsNullOrEmpty( x.FamilyName ) ? !string.IsNullOrEmpty( y.FamilyName ) && x.FamilyName == y.FamilyName : string.IsNullOrEmpty( y.FamilyName ) ) && ApproximateComparer.Default.Equals( x.Size , y.Size ) && x.IsBold == y.IsBold && x.IsItalic == y.IsItalic && x.IsUnderLined == y.IsUnderLined;
			}

			public int GetHashCode( VisualFont obj )
			{
				// The family name is left out of the hash when it is null or empty, so those two
				// cases hash alike, as Equals requires.
				return obj != null ? !string.IsNullOrEmpty( obj.FamilyName ) ? HashCodeUtil.Hash( obj.FamilyName , obj.Size , obj.IsBold , obj.IsItalic , obj.IsUnderLined ) : HashCodeUtil.Hash( obj.Size , obj.IsBold , obj.IsItalic , obj.IsUnderLined ) : 0;
			}
		}

		public class VisualPenComparer : IEqualityComparer<VisualPen>
		{
			public bool Equals( VisualPen x , VisualPen y )
			{
				// Width and style are compared exactly and color approximately. Dash patterns are
				// compared element by element, so {2,1} equals a separate {2,1} array but not
				// {1,2}.
				return x == null ? y == null : y != null && x.Color.ApproximateEquals( y.Color ) && x.Width == y.Width && x.Style == y.Style && ( x.DashPattern == null ? y.DashPattern == null : y.DashPattern != null && x.DashPattern.SequenceEqual( y.DashPattern ) );
			}

			public int GetHashCode( VisualPen obj )
			{
				return obj != null ? obj.DashPattern != null ? HashCodeUtil.Hash( obj.Color , obj.Width , obj.Style , obj.DashPattern ) : HashCodeUtil.Hash( obj.Color , obj.Width , obj.Style ) : 0;
			}
		}

		public static void AddAttribute( XmlNode node , string name , string value )
		{
			// The node's owning document creates the attribute before it is appended to the node.
			XmlAttribute attr = node.OwnerDocument.CreateAttribute( name );
			attr.Value = value;
			node.Attributes.Append( attr );
		}

		public static void AddAttribute( XmlNode node , string name , double value )
		{
			XmlAttribute attr = node.OwnerDocument.CreateAttribute( name );
			// Invariant culture makes the text independent of locale, so 1.5 is written as "1.5"
			// even where the local decimal separator is a comma.
			attr.Value = value.ToString( System.Globalization.CultureInfo.InvariantCulture );
			node.Attributes.Append( attr );
		}
	}
}
