/*
 * Extends Validator with resource check methods and a private helper that throws an exception with
 * the given message when its condition is false. The Conditional attribute compiles calls to the
 * helper only in builds that define DEBUG.
 */
using System.Diagnostics;
using Kernel.dotnet.Utils;
using Presentation.VisualDrawing.Graphics;

namespace Presentation.VisualDrawing
{
	public class VisualValidator : Validator
	{
		public static void CheckPen( VisualGraphicsResource pRsc , string pName )
		{
		}

		public static void CheckBrush( VisualGraphicsResource pRsc , string pName )
		{
		}

		public static void CheckFont( VisualGraphicsResource pRsc , string pName )
		{
		}

		[Conditional( "DEBUG" )]
		private static void CheckImpl( bool pCondition , string pMessage )
		{
			if ( !pCondition )
				throw new System.Exception( pMessage );
		}
	}

}
