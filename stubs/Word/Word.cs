// Stand-in for Microsoft Word, a host program that can't run here and whose interop assembly no
// registry serves. Only the members that Report calls, shaped so that the same calls compile against
// the real Microsoft.Office.Interop.Word. A document is plain text: setting a range's Text writes it
// into the document at that place, fonts are only kept, and SaveAs writes the text as UTF-8.
using System.IO;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// The underline styles that Report sets.
    /// </summary>
    public enum WdUnderline
    {
        wdUnderlineNone = 0,
        wdUnderlineSingle = 1
    }

    /// <summary>
    /// The Word program, holding its open documents.
    /// </summary>
    public class Application
    {
        public Documents Documents { get; private set; }

        public Application()
        {
            Documents = new Documents();
        }

        public void Quit()
        {
        }
    }

    /// <summary>
    /// The open documents.
    /// </summary>
    public class Documents
    {
        /// <summary>
        /// Opens a new, empty document.
        /// </summary>
        public Document Add()
        {
            return new Document();
        }
    }

    /// <summary>
    /// A document: its text.
    /// </summary>
    public class Document
    {
        internal StringBuilder Content = new StringBuilder();

        /// <summary>
        /// Returns the range between the two character positions.
        /// </summary>
        public Range Range(ref object Start, ref object End)
        {
            return new Range(this, (int) Start, (int) End);
        }

        /// <summary>
        /// Writes the document's text to the file as UTF-8.
        /// </summary>
        public void SaveAs(ref object FileName)
        {
            File.WriteAllText((string) FileName, Content.ToString());
        }

        public void Close()
        {
        }
    }

    /// <summary>
    /// A part of a document, from Start to End.
    /// </summary>
    public class Range
    {
        private Document _document;

        public int Start { get; set; }
        public int End { get; set; }
        public Font Font { get; set; }

        internal Range(Document document, int start, int end)
        {
            _document = document;
            Start = start;
            End = end;
            Font = new Font();
        }

        /// <summary>
        /// The text of the range; setting it replaces that part of the document, and the range then
        /// spans the new text.
        /// </summary>
        public string Text
        {
            get { return _document.Content.ToString(Start, End - Start); }
            set
            {
                _document.Content.Remove(Start, End - Start).Insert(Start, value);
                End = Start + value.Length;
            }
        }
    }

    /// <summary>
    /// The character formatting of a range.
    /// </summary>
    public class Font
    {
        public int Bold { get; set; }
        public int Italic { get; set; }
        public WdUnderline Underline { get; set; }
    }
}
