// Stand-in for Microsoft.Office.Interop.Word (the Word primary interop assembly): only the types
// and members WordExporter calls. Nothing talks to Word; the objects hold in memory what the
// code puts into them (documents, paragraphs, their text and pictures). Office is a host program
// that cannot be had here; see the README.
using System.Collections;
using System.Collections.Generic;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Word
{
    public enum WdParagraphAlignment
    {
        wdAlignParagraphLeft = 0,
        wdAlignParagraphCenter = 1
    }

    public enum WdCollapseDirection
    {
        wdCollapseEnd = 0,
        wdCollapseStart = 1
    }

    public enum WdUnits
    {
        wdCharacter = 1
    }

    public enum WdOrientation
    {
        wdOrientPortrait = 0,
        wdOrientLandscape = 1
    }

    public delegate void ApplicationEvents4_DocumentBeforeCloseEventHandler(Document Doc, ref bool Cancel);

    /// <summary>
    /// The program: its open documents and the selection of the active one.
    /// </summary>
    public class Application
    {
        private readonly Documents _documents;
        private Document _activeDocument;

        public Application()
        {
            _documents = new Documents(this);
        }

        public event ApplicationEvents4_DocumentBeforeCloseEventHandler DocumentBeforeClose;

        public Documents Documents
        {
            get { return _documents; }
        }

        public bool Visible { get; set; }

        /// <summary>
        /// The insertion point: the end of the active document, or null when none is open.
        /// </summary>
        public Selection Selection
        {
            get
            {
                Document doc = _activeDocument ?? _documents.Last;
                return doc == null ? null : new Selection(doc.EndRange());
            }
        }

        public void Activate()
        {
        }

        internal void SetActiveDocument(Document doc)
        {
            _activeDocument = doc;
        }
    }

    /// <summary>
    /// The documents open in the program.
    /// </summary>
    public class Documents : IEnumerable
    {
        private readonly Application _app;
        private readonly List<Document> _items = new List<Document>();

        internal Documents(Application app)
        {
            _app = app;
        }

        public int Count
        {
            get { return _items.Count; }
        }

        internal Document Last
        {
            get { return _items.Count == 0 ? null : _items[_items.Count - 1]; }
        }

        /// <summary>
        /// Opens a new blank document, named as Word names them ("Document1", "Document2"...).
        /// </summary>
        public Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
        {
            Document doc = new Document(_app, "Document" + (_items.Count + 1));
            _items.Add(doc);
            _app.SetActiveDocument(doc);
            return doc;
        }

        public IEnumerator GetEnumerator()
        {
            return _items.GetEnumerator();
        }
    }

    /// <summary>
    /// A document: a list of paragraphs, never empty.
    /// </summary>
    public class Document
    {
        private readonly Application _app;
        private readonly PageSetup _pageSetup = new PageSetup();
        internal readonly List<Paragraph> ParagraphList = new List<Paragraph>();

        internal Document(Application app, string name)
        {
            _app = app;
            Name = name;
            ParagraphList.Add(new Paragraph(this));
        }

        public Application Application
        {
            get { return _app; }
        }

        public string Name { get; private set; }

        public bool ReadOnly { get; set; }

        public bool Final { get; set; }

        public PageSetup PageSetup
        {
            get { return _pageSetup; }
        }

        /// <summary>
        /// The whole text of the document.
        /// </summary>
        public Range Content
        {
            get { return new Range(this, 0, ParagraphList.Count - 1); }
        }

        public void Activate()
        {
            _app.SetActiveDocument(this);
        }

        internal Range EndRange()
        {
            int last = ParagraphList.Count - 1;
            return new Range(this, last, last);
        }
    }

    public class PageSetup
    {
        public WdOrientation Orientation { get; set; }
    }

    public class Selection
    {
        private readonly Range _range;

        internal Selection(Range range)
        {
            _range = range;
        }

        public Range Range
        {
            get { return _range; }
        }
    }

    /// <summary>
    /// A run of whole paragraphs of a document, from the first to the last index (0-based).
    /// </summary>
    public class Range
    {
        private readonly Document _doc;
        private int _first;
        private int _last;

        internal Range(Document doc, int first, int last)
        {
            _doc = doc;
            _first = first;
            _last = last;
        }

        public Paragraphs Paragraphs
        {
            get { return new Paragraphs(_doc.ParagraphList.GetRange(_first, _last - _first + 1)); }
        }

        public InlineShapes InlineShapes
        {
            get { return _doc.ParagraphList[_last].InlineShapes; }
        }

        /// <summary>
        /// Adds an empty paragraph after the range; the range grows to hold it.
        /// </summary>
        public void InsertParagraphAfter()
        {
            _doc.ParagraphList.Insert(_last + 1, new Paragraph(_doc));
            _last++;
        }

        /// <summary>
        /// Appends the text to the range's last paragraph.
        /// </summary>
        public void InsertAfter(string Text)
        {
            _doc.ParagraphList[_last].Text += Text;
        }

        public void Select()
        {
            _doc.Activate();
        }

        public void Collapse(ref object Direction)
        {
            if ((WdCollapseDirection)Direction == WdCollapseDirection.wdCollapseStart)
            {
                _last = _first;
            }
            else
            {
                _first = _last;
            }
        }

        /// <summary>
        /// Moves the collapsed range by whole paragraphs within the document; returns how far it
        /// moved.
        /// </summary>
        public int Move(ref object Unit, ref object Count)
        {
            int count = (int)Count;
            int target = System.Math.Max(0, System.Math.Min(_doc.ParagraphList.Count - 1, _first + count));
            int moved = target - _first;
            _first = _last = target;
            return moved;
        }
    }

    public class Paragraphs
    {
        private readonly List<Paragraph> _items;

        internal Paragraphs(List<Paragraph> items)
        {
            _items = items;
        }

        public int Count
        {
            get { return _items.Count; }
        }

        /// <summary>
        /// 1-based, as in Word.
        /// </summary>
        public Paragraph this[int Index]
        {
            get { return _items[Index - 1]; }
        }
    }

    /// <summary>
    /// A paragraph: its text, alignment and the pictures placed in it.
    /// </summary>
    public class Paragraph
    {
        private readonly Document _doc;
        private readonly InlineShapes _inlineShapes = new InlineShapes();

        internal Paragraph(Document doc)
        {
            _doc = doc;
            Text = string.Empty;
        }

        public string Text { get; set; }

        public WdParagraphAlignment Alignment { get; set; }

        internal InlineShapes InlineShapes
        {
            get { return _inlineShapes; }
        }

        public Range Range
        {
            get
            {
                int index = _doc.ParagraphList.IndexOf(this);
                return new Range(_doc, index, index);
            }
        }
    }

    public class InlineShapes
    {
        private readonly List<InlineShape> _items = new List<InlineShape>();

        public int Count
        {
            get { return _items.Count; }
        }

        public InlineShape AddPicture(string FileName, ref object LinkToFile, ref object SaveWithDocument, ref object Range)
        {
            InlineShape shape = new InlineShape(FileName);
            _items.Add(shape);
            return shape;
        }
    }

    /// <summary>
    /// A picture in the text, from the file it was inserted from.
    /// </summary>
    public class InlineShape
    {
        internal InlineShape(string fileName)
        {
            FileName = fileName;
        }

        internal string FileName { get; private set; }

        public MsoTriState LockAspectRatio { get; set; }
    }
}
