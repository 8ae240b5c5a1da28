namespace Presentation.Winforms.ReportGenerator.ContextTree
{
    /// <summary>
    /// An entry point offered in the context tree's list: its variable name and the text shown.
    /// </summary>
    public class EntryPointItem
    {
        public EntryPointItem(string variable, string text)
        {
            Variable = variable;
            Text = text;
        }

        public string Variable { get; private set; }

        public string Text { get; private set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
