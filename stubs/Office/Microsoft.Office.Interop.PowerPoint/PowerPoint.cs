// Stand-in for Microsoft.Office.Interop.PowerPoint (the PowerPoint primary interop assembly):
// only the types and members PowerPointExporter calls. Nothing talks to PowerPoint; the objects
// hold in memory what the code puts into them (presentations, slides, their pictures and texts).
// Office is a host program that cannot be had here; see the README.
using System.Collections;
using System.Collections.Generic;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.PowerPoint
{
    public enum PpSlideLayout
    {
        ppLayoutTitle = 1,
        ppLayoutText = 2
    }

    public delegate void EApplication_PresentationCloseEventHandler(Presentation Pres);

    /// <summary>
    /// The program and its open presentations.
    /// </summary>
    public class Application
    {
        private readonly Presentations _presentations;

        public Application()
        {
            _presentations = new Presentations(this);
        }

        public event EApplication_PresentationCloseEventHandler PresentationClose;

        public Presentations Presentations
        {
            get { return _presentations; }
        }

        public MsoTriState Visible { get; set; }

        public void Activate()
        {
        }
    }

    public class Presentations : IEnumerable
    {
        private readonly Application _app;
        private readonly List<Presentation> _items = new List<Presentation>();

        internal Presentations(Application app)
        {
            _app = app;
        }

        public int Count
        {
            get { return _items.Count; }
        }

        /// <summary>
        /// Opens a new empty presentation, with a window when asked, named as PowerPoint names them.
        /// </summary>
        public Presentation Add(MsoTriState WithWindow)
        {
            Presentation p = new Presentation(_app, "Presentation" + (_items.Count + 1), WithWindow != MsoTriState.msoFalse);
            _items.Add(p);
            return p;
        }

        public IEnumerator GetEnumerator()
        {
            return _items.GetEnumerator();
        }
    }

    /// <summary>
    /// A presentation: its slides, its master's layouts and its windows.
    /// </summary>
    public class Presentation
    {
        private readonly Application _app;
        private readonly Slides _slides = new Slides();
        private readonly Master _slideMaster = new Master();
        private readonly DocumentWindows _windows = new DocumentWindows();

        internal Presentation(Application app, string name, bool withWindow)
        {
            _app = app;
            Name = name;
            if (withWindow)
            {
                _windows.Add(new DocumentWindow(this));
            }
        }

        public Application Application
        {
            get { return _app; }
        }

        public string Name { get; private set; }

        public MsoTriState ReadOnly { get; set; }

        public bool Final { get; set; }

        public Slides Slides
        {
            get { return _slides; }
        }

        public Master SlideMaster
        {
            get { return _slideMaster; }
        }

        public DocumentWindows Windows
        {
            get { return _windows; }
        }
    }

    public class Master
    {
        public CustomLayouts CustomLayouts { get; } = new CustomLayouts();
    }

    public class CustomLayouts
    {
        public CustomLayout this[PpSlideLayout Index]
        {
            get { return new CustomLayout(Index); }
        }
    }

    /// <summary>
    /// A slide layout; a title layout has one placeholder, a text layout two (title and body).
    /// </summary>
    public class CustomLayout
    {
        internal CustomLayout(PpSlideLayout layout)
        {
            Layout = layout;
        }

        internal PpSlideLayout Layout { get; private set; }

        internal int PlaceholderCount
        {
            get { return Layout == PpSlideLayout.ppLayoutText ? 2 : 1; }
        }
    }

    public class Slides
    {
        private readonly List<Slide> _items = new List<Slide>();

        public int Count
        {
            get { return _items.Count; }
        }

        /// <summary>
        /// 1-based, as in PowerPoint.
        /// </summary>
        public Slide this[int Index]
        {
            get { return _items[Index - 1]; }
        }

        /// <summary>
        /// Inserts a slide of the layout at the 1-based index and returns it.
        /// </summary>
        public Slide AddSlide(int Index, CustomLayout pCustomLayout)
        {
            Slide slide = new Slide(pCustomLayout);
            _items.Insert(Index - 1, slide);
            return slide;
        }

        internal Slide Last
        {
            get { return _items.Count == 0 ? null : _items[_items.Count - 1]; }
        }
    }

    public class DocumentWindows
    {
        private readonly List<DocumentWindow> _items = new List<DocumentWindow>();

        public int Count
        {
            get { return _items.Count; }
        }

        /// <summary>
        /// 1-based, as in PowerPoint.
        /// </summary>
        public DocumentWindow this[int Index]
        {
            get { return _items[Index - 1]; }
        }

        internal void Add(DocumentWindow window)
        {
            _items.Add(window);
        }
    }

    public class DocumentWindow
    {
        private readonly View _view;

        internal DocumentWindow(Presentation presentation)
        {
            _view = new View(presentation);
        }

        public View View
        {
            get { return _view; }
        }

        public void Activate()
        {
        }
    }

    /// <summary>
    /// A window's view; its slide is the one last selected, else the last slide.
    /// </summary>
    public class View
    {
        private readonly Presentation _presentation;

        internal View(Presentation presentation)
        {
            _presentation = presentation;
        }

        internal Slide SelectedSlide { get; set; }

        public Slide Slide
        {
            get { return SelectedSlide ?? _presentation.Slides.Last; }
        }
    }

    /// <summary>
    /// A slide and its shapes (the layout's placeholders first).
    /// </summary>
    public class Slide
    {
        private readonly Shapes _shapes = new Shapes();

        internal Slide(CustomLayout layout)
        {
            for (int i = 0; i < layout.PlaceholderCount; i++)
            {
                _shapes.Add(new Shape(null, 0, 0, 0, 0));
            }
        }

        public Shapes Shapes
        {
            get { return _shapes; }
        }

        internal bool IsSelected { get; private set; }

        public void Select()
        {
            IsSelected = true;
        }
    }

    public class Shapes
    {
        private readonly List<Shape> _items = new List<Shape>();

        public int Count
        {
            get { return _items.Count; }
        }

        /// <summary>
        /// 1-based, as in PowerPoint.
        /// </summary>
        public Shape this[int Index]
        {
            get { return _items[Index - 1]; }
        }

        /// <summary>
        /// Places a picture; a width or height of -1 means the picture's own size.
        /// </summary>
        public Shape AddPicture(string FileName, MsoTriState LinkToFile, MsoTriState SaveWithDocument,
            float Left, float Top, float Width, float Height)
        {
            Shape shape = new Shape(FileName, Left, Top, Width, Height);
            _items.Add(shape);
            return shape;
        }

        internal void Add(Shape shape)
        {
            _items.Add(shape);
        }
    }

    /// <summary>
    /// A shape on a slide: a picture (with its file) or a placeholder holding text.
    /// </summary>
    public class Shape
    {
        private readonly float _orgWidth;
        private readonly float _orgHeight;
        private readonly TextFrame _textFrame = new TextFrame();

        internal Shape(string fileName, float left, float top, float width, float height)
        {
            FileName = fileName;
            Left = left;
            Top = top;
            Width = _orgWidth = width;
            Height = _orgHeight = height;
        }

        internal string FileName { get; private set; }

        internal float Left { get; set; }

        internal float Top { get; set; }

        internal float Width { get; set; }

        internal float Height { get; set; }

        public MsoTriState LockAspectRatio { get; set; }

        public TextFrame TextFrame
        {
            get { return _textFrame; }
        }

        public void ScaleHeight(float Factor, MsoTriState RelativeToOriginalSize, MsoScaleFrom fScale)
        {
            Height = Factor * (RelativeToOriginalSize == MsoTriState.msoTrue ? _orgHeight : Height);
        }

        public void ScaleWidth(float Factor, MsoTriState RelativeToOriginalSize, MsoScaleFrom fScale)
        {
            Width = Factor * (RelativeToOriginalSize == MsoTriState.msoTrue ? _orgWidth : Width);
        }
    }

    public class TextFrame
    {
        public TextRange TextRange { get; } = new TextRange();
    }

    public class TextRange
    {
        public string Text { get; set; } = string.Empty;
    }
}
