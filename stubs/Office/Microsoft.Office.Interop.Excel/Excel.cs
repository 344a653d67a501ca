// Stand-in for Microsoft.Office.Interop.Excel (the Excel primary interop assembly): only the
// types and members ExcelExporter calls. Nothing talks to Excel; the objects hold in memory what
// the code puts into them (workbooks, their sheets and the pictures on them). Office is a host
// program that cannot be had here; see the README.
using System.Collections;
using System.Collections.Generic;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Excel
{
    public delegate void AppEvents_WorkbookBeforeCloseEventHandler(Workbook Wb, ref bool Cancel);

    /// <summary>
    /// The program and its open workbooks.
    /// </summary>
    public class Application
    {
        private readonly Workbooks _workbooks;

        public Application()
        {
            _workbooks = new Workbooks(this);
        }

        public event AppEvents_WorkbookBeforeCloseEventHandler WorkbookBeforeClose;

        public Workbooks Workbooks
        {
            get { return _workbooks; }
        }

        public bool Visible { get; set; }
    }

    public class Workbooks : IEnumerable
    {
        private readonly Application _app;
        private readonly List<Workbook> _items = new List<Workbook>();

        internal Workbooks(Application app)
        {
            _app = app;
        }

        public int Count
        {
            get { return _items.Count; }
        }

        /// <summary>
        /// Opens a new workbook with one sheet and one window, named as Excel names them.
        /// </summary>
        public Workbook Add(object Template)
        {
            Workbook wb = new Workbook(_app, "Book" + (_items.Count + 1));
            _items.Add(wb);
            return wb;
        }

        public IEnumerator GetEnumerator()
        {
            return _items.GetEnumerator();
        }
    }

    /// <summary>
    /// A workbook: its sheets, the active one, and its windows.
    /// </summary>
    public class Workbook
    {
        private readonly Application _app;
        private readonly Sheets _worksheets;
        private readonly Windows _windows = new Windows();

        internal Workbook(Application app, string name)
        {
            _app = app;
            Name = name;
            _worksheets = new Sheets(this);
            _worksheets.Add(null, null, null, null);
            _windows.Add(new Window());
        }

        public Application Application
        {
            get { return _app; }
        }

        public string Name { get; private set; }

        public bool ReadOnly { get; set; }

        public bool Final { get; set; }

        public Sheets Worksheets
        {
            get { return _worksheets; }
        }

        /// <summary>
        /// The active sheet (a Worksheet), or null.
        /// </summary>
        public object ActiveSheet { get; internal set; }

        public Windows Windows
        {
            get { return _windows; }
        }

        public void Activate()
        {
        }
    }

    public class Sheets
    {
        private readonly Workbook _workbook;
        private readonly List<Worksheet> _items = new List<Worksheet>();

        internal Sheets(Workbook workbook)
        {
            _workbook = workbook;
        }

        public int Count
        {
            get { return _items.Count; }
        }

        /// <summary>
        /// Adds a sheet after the one given as After (at the end otherwise) and makes it active.
        /// </summary>
        public object Add(object Before, object After, object Count, object Type)
        {
            Worksheet sheet = new Worksheet(_workbook, "Sheet" + (_items.Count + 1));
            int index = _items.IndexOf(After as Worksheet);
            _items.Insert(index < 0 ? _items.Count : index + 1, sheet);
            _workbook.ActiveSheet = sheet;
            return sheet;
        }
    }

    public class Windows
    {
        private readonly List<Window> _items = new List<Window>();

        public int Count
        {
            get { return _items.Count; }
        }

        /// <summary>
        /// 1-based, as in Excel.
        /// </summary>
        public Window this[int Index]
        {
            get { return _items[Index - 1]; }
        }

        internal void Add(Window window)
        {
            _items.Add(window);
        }
    }

    public class Window
    {
        public void Activate()
        {
        }
    }

    /// <summary>
    /// A sheet and the pictures placed on it.
    /// </summary>
    public class Worksheet
    {
        private readonly Workbook _workbook;
        private readonly Shapes _shapes = new Shapes();

        internal Worksheet(Workbook workbook, string name)
        {
            _workbook = workbook;
            Name = name;
        }

        public string Name { get; private set; }

        public Shapes Shapes
        {
            get { return _shapes; }
        }

        public void Select(object Replace)
        {
            _workbook.ActiveSheet = this;
        }
    }

    public class Shapes
    {
        private readonly List<Shape> _items = new List<Shape>();

        public int Count
        {
            get { return _items.Count; }
        }

        public Shape AddPicture(string Filename, MsoTriState LinkToFile, MsoTriState SaveWithDocument,
            float Left, float Top, float Width, float Height)
        {
            Shape shape = new Shape(Filename, Left, Top, Width, Height);
            _items.Add(shape);
            return shape;
        }
    }

    /// <summary>
    /// A picture on a sheet: its file, place and size (in points).
    /// </summary>
    public class Shape
    {
        private readonly float _orgWidth;
        private readonly float _orgHeight;

        internal Shape(string fileName, float left, float top, float width, float height)
        {
            FileName = fileName;
            Left = left;
            Top = top;
            Width = _orgWidth = width;
            Height = _orgHeight = height;
        }

        internal string FileName { get; private set; }

        public float Left { get; set; }

        public float Top { get; set; }

        public float Width { get; set; }

        public float Height { get; set; }

        public MsoTriState LockAspectRatio { get; set; }

        /// <summary>
        /// Scales the height by the factor, of the inserted size or of the current one; the top
        /// left corner stays put.
        /// </summary>
        public void ScaleHeight(float Factor, MsoTriState RelativeToOriginalSize, MsoScaleFrom Scale)
        {
            Height = Factor * (RelativeToOriginalSize == MsoTriState.msoTrue ? _orgHeight : Height);
        }

        public void ScaleWidth(float Factor, MsoTriState RelativeToOriginalSize, MsoScaleFrom Scale)
        {
            Width = Factor * (RelativeToOriginalSize == MsoTriState.msoTrue ? _orgWidth : Width);
        }
    }
}
