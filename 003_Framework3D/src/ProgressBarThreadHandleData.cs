/*
 * Holds a mutable title string and an integer percentage, each exposed through a property over its
 * backing field.
 */
using System.Windows.Forms;

namespace Framework3D
{
    public class ProgressBarThreadHandleData
    {
        public string Title { get => mTitle; set => mTitle = value; }
        public int Percentage { get => mPercentage; set => mPercentage = value; }

        string mTitle;
        int mPercentage;
    }
}
