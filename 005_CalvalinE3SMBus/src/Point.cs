/*
 * Immutable source position: column and row, both starting at 1, plus the file name and the text
 * of the current line. It marks tokens and formats errors. Every update returns a new Point, so
 * positions held by tokens and exceptions stay fixed while the lexer moves on.
 */
using Calvalin.Util;

namespace Calvalin.E3.SMBus
{
    internal class Point
    {
        public readonly int Column;
        public readonly int Row;
        public readonly string Line = "";
        public readonly string FileName;

        private Point(int column, int row, string line, string fileName)
        {
            Column = column;
            Row = row;
            Line = line;
            FileName = fileName;
        }

        /// <summary>
        /// A CR returns to column 1 on the same row, and an LF moves to column 1 of the next row. A
        /// tab jumps to the next multiple of 8 above the current column, so column 3 gives 8 and
        /// column 8 gives 16. Any other value, including -1, adds one column.
        /// </summary>
        public Point AfterChar(int c)
        {
            if (c == '\r')
            {
                return new Point(1, Row, Line, FileName);
            }
            
            if (c == '\n')
            {
                return new Point(1, Row + 1, Line, FileName);
            }

            if (c == '\t')
            {
                var nextTabStop = Column + 8 - (Column % 8);

                return new Point(nextTabStop, Row, Line, FileName);
            }

            return new Point(Column + 1, Row, Line, FileName);
        }

        public Point UpdateLine(string line)
        {
            return new Point(Column, Row, line, FileName);
        }

        public Point UpdateFileName(string fileName)
        {
            return new Point(Column, Row, Line, fileName);
        }

        public Point UpdateColumn(int column)
        {
            return new Point(column, Row, Line, FileName);
        }

        /// <summary>
        /// Builds "file:row:column: message", then the line text on the next line, then a caret
        /// preceded by Column − 1 copies of a space, so the caret sits under the reported column.
        /// </summary>
        public string FormatError(string message)
        {
            var loc = string.Format("{0}:{1}:{2}: ", FileName, Row, Column);
            var position = " ".Replicate(Column - 1) + "^";

            return loc + message + System.Environment.NewLine + Line + System.Environment.NewLine + position;
        }

        public static readonly Point StartPoint = new Point(1, 1, "", "");
    }
}
