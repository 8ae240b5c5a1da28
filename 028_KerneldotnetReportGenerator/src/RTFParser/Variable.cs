/*
 * Records one template variable found in a container's RTF: its report field, ID, text or image
 * type, owning container and cell coordinates.
 */
namespace Kernel.dotnet.ReportGenerator.RTFParser
{
    public class Variable
    {
        public enum eVariableType { Text, Image }
        public ReportField Field;
        public int ID;
        public eVariableType Type;
        public Container Parent;
        /// <summary>
        /// Both coordinates stay -1 unless set; Table removal filters on them.
        /// </summary>
        public int ColumnIndex = -1;
        public int RowIndex = -1;

        public Variable(Container parent)
        {
            this.Parent = parent;
        }

        public Variable Clone()
        {
            // Keeps the same Parent, which TextFrame.Clone reassigns afterwards.
            return new Variable(this.Parent) { Field = this.Field, ID = this.ID, Type = this.Type, ColumnIndex = this.ColumnIndex, RowIndex = this.RowIndex };
        }

        public override string ToString()
        {
            return string.Format("{0} ({1}:{2})", ID, RowIndex, ColumnIndex);
        }
    }
}
