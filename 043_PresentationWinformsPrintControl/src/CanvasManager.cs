/*
 * Holds the panel grid's row and column counts, the horizontal and vertical measurement-position
 * shifts and a begin position, and reports changes to the main form held by PrinterSpooler. Each
 * setter acts only when the new value differs, so assigning the current value triggers nothing on
 * the form.
 */
using System;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using System.Drawing.Printing;

namespace Presentation.Winforms.PrintControl
{
    internal class CanvasManager
    {
        /// <summary>横方向シフト量の変更を通知。</summary>
        public event EventHandler HorizontalGridShiftChanged;
        /// <summary>縦方向シフト量の変更を通知。</summary>
        public event EventHandler VerticalGridShiftChanged;
        /// <summary>パネル配列の行数。</summary>
        private int mRowCount = 1;
        /// <summary>パネル配列の行数。</summary>
        public int RowCount
        {
            get { return mRowCount; }
            set
            {
                // Both counts are sent together on each change, so the form gets the current pair;
                // for example, setting RowCount from 1 to 3 while ColumnCount is 2 calls
                // RefreshNumUdGridCR(3, 2).
                if (mRowCount != value)
                {
                    mRowCount = value;
                    PrinterSpooler.Mainform.RefreshNumUdGridCR(mRowCount, mColumnCount);
                }
            }
        }
        /// <summary>パネル配列の列数。</summary>
        private int mColumnCount = 1;
        /// <summary>パネル配列の列数。</summary>
        public int ColumnCount
        {
            get { return mColumnCount; }
            set
            {
                if (mColumnCount != value)
                {
                    mColumnCount = value;
                    PrinterSpooler.Mainform.RefreshNumUdGridCR(mRowCount, mColumnCount);
                }
            }
        }
        /// <summary>測定位置補正の横方向シフト量。</summary>
        private double mHorizontalGridShift;
        /// <summary>測定位置補正の横方向シフト量。</summary>
        public double HorizontalGridShift
        {
            get { return mHorizontalGridShift; }
            set
            {
                // Exact double comparison: any nonzero difference, however small, sets the form's
                // pending action to GridShift, and the vertical setter does the same.
                if (mHorizontalGridShift != value)
                {
                    mHorizontalGridShift = value;
                    PrinterSpooler.Mainform.ActionType = MainForm.ActionTypes.GridShift;
                }
            }
        }
        /// <summary>測定位置補正の縦方向シフト量。</summary>
        private double mVerticalGridShift;
        /// <summary>測定位置補正の縦方向シフト量。</summary>
        public double VerticalGridShift
        {
            get { return mVerticalGridShift; }
            set
            {
                if (mVerticalGridShift != value)
                {
                    mVerticalGridShift = value;
                    PrinterSpooler.Mainform.ActionType = MainForm.ActionTypes.GridShift;
                }
            }
        }
        /// <summary>Begin座標をVect2で指定。</summary>
        private Vect2 mBeginPos;
        /// <summary>Begin座標をVect2で指定。</summary>
        public Vect2 BeginPos
        {
            get { return mBeginPos; }
            set
            {
                // Approximate equality is used, so a value within the comparer's tolerance of the
                // stored one leaves mBeginPos unchanged instead of replacing it.
                if (!ApproximateComparer.Default.Equals(mBeginPos, value))
                {
                    mBeginPos = value;
                }
            }
        }

        /// <summary>
        /// Row and column counts start at 1 from their field initializers, and both shifts start at
        /// zero until set.
        /// </summary>
        public CanvasManager()
        {
        }
    }
}
