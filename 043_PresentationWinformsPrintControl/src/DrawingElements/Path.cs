/*
 * Turns an SVG path data string into line and arc children of one symbol. The constructor stores
 * the layer, priority, resource, factory and scale, then ParseString splits the string into
 * command segments, GetCoords parses each segment's numbers, and the per-command loops call
 * AddLine and AddArc. actPoint (current point) and firstPoint (start of the current subpath) are
 * shared state updated as commands run in order, so each relative command depends on the ones
 * before it.
 */
using System;
using System.Text.RegularExpressions;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Presentation.VisualDrawing.Graphics;
using Kernel.dotnet.Utils;
using Presentation.VisualDrawing.Elements;
using Presentation.VisualDrawing;

namespace Presentation.Winforms.PrintControl.DrawingElements
{
   internal class Path : VisualSymbol
    {

        /// <summary>
        /// The zero-width lookahead splits before every letter, so each piece keeps its command
        /// letter at the front; a string that opens with a letter yields an empty first piece.
        /// </summary>
        private static readonly Regex rePathCmd = new Regex("(?=[A-Za-z])");
        /// <summary>
        /// Separators are a comma with optional spaces, a run of whitespace, or the gap between a
        /// digit and a following minus, so "10-5" splits into "10" and "-5". ExplicitCapture makes
        /// the groups non-capturing, which keeps Regex.Split from inserting the separators into the
        /// result.
        /// </summary>
        private static readonly Regex coordSplit = new Regex("(\\s*,\\s*)|(\\s+)|((?<=[0-9])(?=-))",
                RegexOptions.ExplicitCapture);
        /// <summary>
        /// Kept from the constructor so AddLine and AddArc can build children with the same layer,
        /// priority and resource.
        /// </summary>
        private readonly Guid mLayerIdOwn;
        private readonly int mDrawingPriorityOwn;
        private readonly VisualGraphicsResource mRsc;
        private readonly VisualDrawingFactory mFactory;
        private Vect2 actPoint;
        private Vect2 firstPoint; // remember the first point
        private readonly double mul;
        /// <summary>
        /// Unit factor multiplied in with mul; at 1 it leaves values unchanged.
        /// </summary>
        private const double toMeter = 1d;
        public Path(Guid pLayerId, int pDrawingPriority, VisualDrawingElement pParent,
           VisualGraphicsResource pRsc, VisualDrawingDevice pDevice, VisualDrawingFactory pFactory, string pPathString, double pMul, Matrix3x3 pTranMat)
            : base(Guid.NewGuid(), pLayerId, pDrawingPriority, pParent, pTranMat, pRsc)
        {

            Validator.Check(pDevice, "pDevice");
            Validator.Check(pFactory, "pFactory");
            VisualValidator.CheckPen(pRsc, "pRsc");
            VisualValidator.CheckBrush(pRsc, "pRsc");
            VisualValidator.CheckFont(pRsc, "pRsc");
            // These fields must be set before ParseString runs, because AddLine and AddArc read
            // them while parsing.
            this.mul = pMul;
            this.mLayerIdOwn = pLayerId;
            this.mDrawingPriorityOwn = pDrawingPriority;
            this.mRsc = pRsc;
            this.mFactory = pFactory;
            ParseString(pPathString);
        }

        /// <summary>
        /// Scales both endpoints by mul * toMeter and adds a line child with the identity
        /// transform; with mul 0.5, (10, 4) becomes (5, 2).
        /// </summary>
        private void AddLine(Vect2 pBegin, Vect2 pEnd)
        {
            VisualLine c = mFactory.GetVisualLine(mLayerIdOwn, mDrawingPriorityOwn, this, Matrix3x3.Identity, mRsc, new Vect2(pBegin.x * mul * toMeter, pBegin.y * mul * toMeter), 
                new Vect2(pEnd.x * mul * toMeter, pEnd.y * mul * toMeter));
            mCollection.AddElement(c);
        }
        /// <summary>
        /// Builds a circular arc from actPoint to (x, y) using r1 as the radius, so callers must
        /// have actPoint at the arc start before calling and move it afterwards.
        /// </summary>
        private void AddArc(double x, double y, double r1, double r2, 
                        double angle, bool largeArcFlag, bool sweepFlag)
        {
            double r = r1;
            double x1 = x;
            double x0 = actPoint.x;
            double y1 = y;
            double y0 = actPoint.y;
            // dis is the chord length and (xc, yc) its midpoint.
            double dis = Math.Sqrt((x0 - x1) * (x0 - x1) + (y0 - y1) * (y0 - y1));
            double xc = (x0 + x1) / 2;
            double yc = (y0 + y1) / 2;
            // plus or minus for sweepFlag
            int sweepSign = sweepFlag ? -1 : 1;            
            // The centre lies on the chord's perpendicular bisector, sqrt(r² - (dis/2)²) from the
            // midpoint, on the side chosen by sweepSign. From (0, 0) to (2, 0) with r = 2 the
            // offset is sqrt(3) ≈ 1.732 along the unit normal (0, 1), and sweepFlag false gives
            // centre (1, 1.732). If dis/2 exceeds r the square root is NaN, and dis = 0 divides by
            // zero.
            double originX = xc + ((sweepSign) * (Math.Sqrt(r * r - dis / 2 * (dis / 2))) * (y0 - y1) / dis);
            double originY = yc + ((sweepSign) * (Math.Sqrt(r * r - dis / 2 * (dis / 2))) * (x1 - x0) / dis);

            double secondEclipseAngle;
            // asin(dis / 2r) is half the central angle; the extent in degrees is twice it, or 360
            // minus that for the large arc. In the example asin(0.5) = 30°, giving 60° for the
            // small arc or 300° for the large one.
            double firstToCenterAngle = Math.Asin((Vect2.Distance(new Vect2(x0, y0), new Vect2(x1, y1))) / (2 * r));
            if (largeArcFlag)
            {
                secondEclipseAngle = 360.0 - (2 * firstToCenterAngle * 180 / Math.PI);
            }
            else
            {
                secondEclipseAngle = (2 * firstToCenterAngle * 180 / Math.PI);
            }

            // The start angle comes from the chord between the end point and the circle's point at
            // angle 0, (originX + r, originY); asin keeps the doubled value within 0 to 180°, and
            // 180° is added when sweepFlag is false. In the example that chord is 2, giving 60°,
            // then 240° with sweepFlag false.
            double squareToCenterAngle = Math.Asin((Vect2.Distance(new Vect2(x1, y1), new Vect2(originX + r, originY))) / (2 * r));
            double firstEclipseAngle;
            if (sweepFlag)
            {
                firstEclipseAngle = 2 * squareToCenterAngle * 180 / Math.PI;
            }
            else
            {
                firstEclipseAngle = 180.0 + 2 * squareToCenterAngle * 180 / Math.PI;
            }

            // Centre and radius are scaled by mul * toMeter like line endpoints; the angles are
            // passed unscaled, in degrees.
            VisualEllipticalArc c = mFactory.GetVisualEllipticalArc(mLayerIdOwn, mDrawingPriorityOwn, this, Matrix3x3.Identity,
                mRsc, new Vect2(originX * mul * toMeter, originY * mul * toMeter), r * mul * toMeter, r * mul * toMeter, firstEclipseAngle, secondEclipseAngle);
            mCollection.AddElement(c);
        }

        /// <summary>
        /// Processes segments left to right; a command may repeat its argument group, consuming
        /// coordinates in pairs, singles or sevens.
        /// </summary>
        private void ParseString(string d)
        {
            string[] segs = rePathCmd.Split(d);
            foreach (string seg in segs)
            {
                string cmdSeg = seg.Trim();
                // Skips the empty leading piece and whitespace-only pieces.
                if (cmdSeg.Length > 0)
                {
                    char cmd = cmdSeg.ToCharArray(0, 1)[0];
                    double[] coords = GetCoords(cmdSeg);
                    int nc = coords.Length;
                    switch (cmd)
                    {
                        case 'C':
                            break;
                        case 'Q':
                            break;
                        case 'S':
                            break;
                        case 'T':
                            break;
                        case 'c': // curveto
                            break;
                        case 'q':
                            break;
                        case 's':
                            break;
                        case 't':
                            break;
                        // Each pair resets both the current point and the subpath start without
                        // drawing, so "M 1 2 3 4" leaves both at (3, 4). An odd number of values
                        // reads past the array end and throws IndexOutOfRangeException.
                        case 'M': // MoveTo
                            for (int i = 0; i < nc; i += 2)
                            {
                                actPoint = new Vect2(coords[i], coords[i + 1]);
                                firstPoint = actPoint;
                            }
                            break;
                        case 'm':// MoveTo, relative 

                            // Each pair is added to the current point, and the subpath start
                            // follows it.
                            for (int i = 0; i < nc; i += 2)
                            {
                                actPoint.x += coords[i];
                                actPoint.y += coords[i + 1];
                                firstPoint = actPoint;

                            }
                            break;
                        case 'L': // LineTo
                            // Each point draws a line from the current point and then becomes the
                            // current point, so "L 1 1 2 2" chains two segments.
                            for (int i = 0; i < nc; i += 2)
                            {
                                Vect2 newPoint = new Vect2(coords[i], coords[i + 1]);
                                AddLine(actPoint, newPoint);
                                actPoint = newPoint;

                            }
                            break;
                        case 'l':
                            for (int i = 0; i < nc; i += 2)
                            {
                                Vect2 newPoint = new Vect2(actPoint.x + coords[i], actPoint.y + coords[i + 1]);
                                AddLine(actPoint, newPoint);
                                actPoint = newPoint;
                            }
                            break;
                        // Horizontal and vertical forms keep the other coordinate from the current
                        // point; H and V take absolute values, h and v take offsets.
                        case 'H': // Horizontal LineTo
                            for (int i = 0; i < nc; i++)
                            {
                                Vect2 newPoint = new Vect2(coords[i], actPoint.y);
                                AddLine(actPoint, newPoint);
                                actPoint = newPoint;
                            }
                            break;
                        case 'h':
                            for (int i = 0; i < nc; i++)
                            {
                                Vect2 newPoint = new Vect2(actPoint.x + coords[i], actPoint.y);
                                AddLine(actPoint, newPoint);
                                actPoint = newPoint;
                            }
                            break;
                        case 'V': // vertical lineto
                            for (int i = 0; i < nc; i++)
                            {
                                Vect2 newPoint = new Vect2(actPoint.x, coords[i]);
                                AddLine(actPoint, newPoint);
                                actPoint = newPoint;
                            }
                            break;
                        case 'v':
                            for (int i = 0; i < nc; i++)
                            {
                                Vect2 newPoint = new Vect2(actPoint.x, actPoint.y + coords[i]);
                                AddLine(actPoint, newPoint);
                                actPoint = newPoint;
                            }
                            break;
                        // Each arc consumes seven numbers in order: two radii, a rotation, the
                        // large-arc flag, the sweep flag and the end x, y; a flag counts as true
                        // when nonzero. A count that is not a multiple of seven throws on the
                        // out-of-range index.
                        case 'A': // Arc
                        case 'a': // arc, relative
                            for (int i = 0; i < nc;)
                            {
                                // Relative arcs take their end point from the current point.
                                if (cmd == 'A')
                                {
                                    AddArc(coords[i + 5],
                                    coords[i + 6], coords[i + 0], coords[i + 1],
                                     coords[i + 2], coords[i + 3] != 0, coords[i + 4] != 0);

                                    actPoint = new Vect2(coords[i + 5], coords[i + 6]);
                                }
                                else
                                {
                                    double endX = actPoint.x + coords[i + 5];
                                    double endY = actPoint.y + coords[i + 6];
                                    AddArc(endX,
                                    endY, coords[i + 0], coords[i + 1],
                                     coords[i + 2], coords[i + 3] != 0, coords[i + 4] != 0);

                                    actPoint = new Vect2(endX, endY);
                                }

                                i += 7;
                            }
                            break;
                        case 'Z':
                        case 'z':
                            // Closing draws back to the point of the last move, and the current
                            // point is reset to it.
                            AddLine(actPoint, firstPoint);
                            actPoint = firstPoint;
                            break;
                        default:
                            // Any letter without a case aborts construction with
                            // ApplicationException.
                            throw new System.ApplicationException("Unknown path command");
                    }
                }
            }
        }

        /// <summary>
        /// Drops the command letter, trims whitespace and then commas, and parses the rest; a
        /// segment with no numbers, such as "Z", returns an empty array.
        /// </summary>
        private double[] GetCoords(string segment)
        {

            double[] coords = new double[0];

            // Remove initial cmd character
            segment = segment.Substring(1);

            segment = segment.Trim();
            segment = segment.Trim(',');

            if (segment.Length > 0)
            {
                string[] nums = coordSplit.Split(segment);
                coords = new double[nums.Length];
                for (int i = 0; i < nums.Length; i++)
                {
                    coords[i] = Numbers.ParseDouble(nums[i]);
                }
            }
            return coords;
        }
    }
}
