using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Kernel.dotnet.MathUtils.Geometry {
    /// <summary>
    /// Axis aligned rectangle.
    /// </summary>
    public struct Rectangle {

        /// <summary>
        /// Y grows downward, so Top is the smaller coordinate and Bottom is Top + Height.
        /// </summary>
        Vect2 _topLeftCorner;
        Vect2 _size;

        #region Properties

        public double Left {
            get { return _topLeftCorner.x; }
            set { _topLeftCorner.x = value; }
        }

        public double Right {
            get { return _topLeftCorner.x + _size.x; }
            // Setting Right or Bottom moves the rectangle and keeps its size, so the opposite edge
            // moves too.
            set { _topLeftCorner.x = value - _size.x; }
        }

        public double Top {
            get { return _topLeftCorner.y; }
            set { _topLeftCorner.y = value; }
        }

        public double Bottom {
            get { return _topLeftCorner.y + _size.y; }
            // For example, Top = 2 with Height = 3 and Bottom set to 10 moves Top to 7.
            set { _topLeftCorner.y = value - _size.y; }
        }

        public double Width {
            get { return _size.x; }
            set { _size.x = value; }
        }

        public double Height {
            get { return _size.y; }
            set { _size.y = value; }
        }

        /// <summary>
        /// This is the midpoint of the corner and the far corner. With a negative size it still
        /// lies between them.
        /// </summary>
        public Vect2 Center {
            get { return new Vect2(_topLeftCorner.x + _size.x * 0.5, _topLeftCorner.y + _size.y * 0.5); }
        }

        public Vect2 TopLeftCorner {
            get { return _topLeftCorner; }
            set { _topLeftCorner = value; }
        }

        public Vect2 Size {
            get { return _size; }
            set { _size = value; }
        }
        #endregion

        /// <summary>
        /// Creates rectangle with given data. The UV coordinate system starts at top left corner.
        /// </summary>
        /// <param name="pPosition">Position in UV coordinates</param>
        /// <param name="pSize">Size</param>
        public Rectangle(Vect2 pPosition, Vect2 pSize) {
            _topLeftCorner = pPosition;
            _size = pSize;
        }

        /// <summary>
        /// Creates rectangle with given data. The UV coordinate system starts at top left corner.
        /// </summary>
        /// <param name="pX">U coordinate</param>
        /// <param name="pY">V coordinate</param>
        /// <param name="pWidth">Width</param>
        /// <param name="pHeight">Height</param>
        public Rectangle(double pX, double pY, double pWidth, double pHeight) {
            _topLeftCorner = new Vect2(pX, pY);
            _size = new Vect2(pWidth, pHeight);
        }

        public bool Contains(Vect2 p) {
            // Strict comparisons: points on an edge are outside.
            return Left < p.x && p.x < Right && Top < p.y && p.y < Bottom;
        }

        public bool Contains(AABB2 aabb) {
            // Inclusive comparisons: a box that touches the edges counts as contained, unlike the
            // point test above.
            return Left <= aabb.Min.x && aabb.Max.x <= Right && Top <= aabb.Min.y && aabb.Max.y <= Bottom;
        }
    }
}
