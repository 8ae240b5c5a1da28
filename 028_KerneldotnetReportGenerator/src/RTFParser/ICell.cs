using System.Collections.Generic;
using Kernel.dotnet.wrapper;

namespace Kernel.dotnet.ReportGenerator.RTFParser
{
    /// <summary>
    /// A table cell in the parsed document, able to write its own output and substitute report
    /// values.
    /// </summary>
    public interface ICell
    {
        /// <summary>
        /// Linha da tabela que contem esta célula
        /// </summary>
        Table Parent { get; }
        /// <summary>
        /// Texto da célula
        /// </summary>
        string Content { get; set; }
        /// <summary>
        /// Define o estilo de formatação do texto da célula -> rtf padrão
        /// </summary>
        string Definition { get; set; }
        int RowIndex { get; }
        int ColumnIndex { get; }
        /// <summary>
        /// A largura desta célula (indentação + widht)
        /// </summary>
        int RealWidth { get; set; }
        /// <summary>
        /// A largura desta célula ( horizontal align + widht + right)
        /// </summary>
        int Width { get; set; }
        /// <summary>
        /// Indentação da borda esquerda da tabela para a borda esquerda desta célula
        /// </summary>
        int Position { get; set; }
        /// <summary>
        /// Nested elements are typed as object, so consumers must check each item's type.
        /// </summary>
        List<object> NestedElements { get; set; }
        List<Variable> Variables { get; set; }
        void Generate(IStringGenerator rtf);
        List<Container> GetContainers();
        Container GetContainerByID(int id);
        ICell Clone();
        void UpdatePosition();
        /// <summary>
        /// Values are keyed by integer ID, each paired with its text field format.
        /// </summary>
        void ReplaceValues(Dictionary<int, KeyValuePair<object, TextFieldFormat>> reportValues);
    }
}
