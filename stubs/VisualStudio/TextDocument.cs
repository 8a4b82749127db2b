/*
 * Stand-in for the host's automation objects: a text document, its selection and its points.
 * Lines and columns count from 1, as the host's do.
 */
using System;
using System.Linq;
using EnvDTE;

namespace VisualStudioStandIn
{
    public class TextDocument : Document
    {
        internal readonly string[] Lines;
        private readonly TextSelectionRange _selection = new TextSelectionRange();

        internal TextDocument(string name, string[] lines)
        {
            Name = name;
            Lines = lines.Length == 0 ? new[] { "" } : lines;
        }

        public string Name { get; }
        public object Selection => _selection;
        public string Type => "Text";

        /// <summary>Selects from the first point to the second, which becomes the caret.</summary>
        public void Select(int line, int column, int endLine, int endColumn)
        {
            _selection.Anchor = new EditorPoint(this, line, column);
            _selection.Caret = new EditorPoint(this, endLine, endColumn);
        }

        /// <summary>The position of a point in the document's text, its lines joined by "\n".</summary>
        internal int Position(EditorPoint point) =>
            Lines.Take(point.Line - 1).Sum(l => l.Length + 1) + point.LineCharOffset - 1;
    }

    public class TextSelectionRange : TextSelection
    {
        internal EditorPoint Anchor, Caret;

        public VirtualPoint ActivePoint => Caret;
        public bool IsEmpty => Text.Length == 0;

        public string Text
        {
            get => Anchor.GetText(Caret);
            set => throw new NotSupportedException("The stand-in's selection cannot be edited.");
        }
    }

    public class EditorPoint : EditPoint, VirtualPoint
    {
        private readonly TextDocument _document;

        internal EditorPoint(TextDocument document, int line, int offset)
        {
            _document = document;
            Line = line;
            LineCharOffset = offset;
        }

        public int Line { get; private set; }
        public int LineCharOffset { get; private set; }

        public EditPoint CreateEditPoint() => new EditorPoint(_document, Line, LineCharOffset);

        public void StartOfLine() => LineCharOffset = 1;

        public void EndOfLine() => LineCharOffset = _document.Lines[Line - 1].Length + 1;

        public void EndOfDocument()
        {
            Line = _document.Lines.Length;
            EndOfLine();
        }

        /// <summary>The text between this point and the other, whichever comes first.</summary>
        public string GetText(object PointOrCount)
        {
            int from = _document.Position(this), to = _document.Position((EditorPoint)PointOrCount);
            return string.Join("\n", _document.Lines).Substring(Math.Min(from, to), Math.Abs(to - from));
        }
    }
}
