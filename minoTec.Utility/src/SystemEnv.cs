/*
 * Keeps one process-wide shared object from which other code reads services, settings and the
 * current document, plus a small list of recently used colours. GetInstance creates that single
 * instance lazily under a static lock. The private constructor sets only the application name, a
 * recent-colour queue of capacity 10 and a message center. Every other service reference stays
 * null until a caller assigns it through its setter. Access to the colour queue goes through
 * _objLock, while the service properties are plain fields with no locking.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using System.Drawing;
using minoTec.Interface;

namespace minoTec.Utility
{
    public class SystemEnv
    {
        /// <summary>
        /// Capacity handed to ColorQueue in the constructor; what happens past ten colours is
        /// decided inside ColorQueue.
        /// </summary>
        private const int MaxNumRecentColor = 10;
        private ColorQueue _crQueue;
        /// <summary>
        /// Taken around every use of _crQueue, so the recent-colour members below never run against
        /// the queue at the same time from different threads.
        /// </summary>
        private Object _objLock;
        /// <summary>
        /// Preset sizes for GetFontSizeList, ascending from 9 to 300; MinFontSize and MaxFontSize
        /// (1 and 2000) allow a wider range than this list.
        /// </summary>
        private float[] _fontSizeList = new float[]{ 9f, 10f, 11f, 12f, 14f, 16f, 18f, 20f, 24f,
                                                    28f, 32f, 36f, 40f, 44f, 48f, 54f, 60f, 66f, 
                                                    72f, 80f, 88f, 96f, 120f, 150f, 200f, 250f, 300f };
        private System.Drawing.Icon _iconApp;
        private string _appName;
        private IHistoryFontManager _recentFonts;
        private IMessageCenter _messageCenter;
        private IConfigure _configureController;
        private ColorPalettes _colorPalettes;
        private IConfigureSettingsService _configureSettingsService;
        private IPicDocument _currentPicDoc;
        private IPicBox _picBox;
        private TextLists _textLists;
        private IMainForm _mainForm;
        private IFileService _fileService;
        private IImageProjectManager _projectManager;
        private IImageExporter _imageExporter;
        private EditSettings _editSettings;
        private GeneralSettings _generalSettings;
        private IGradientCollections _gradientCollections;
        private IDialogFactory _dialogFactory;


        public List<System.Drawing.Color> RecentColors
        {
            get
            {
                // The lock covers only fetching Colors; the caller then uses the returned list
                // outside the lock.
                lock (_objLock)
                {
                    return _crQueue.Colors;
                }
            }
        }
        public System.Drawing.Icon ApplicationIcon { get => _iconApp; set => _iconApp = value; }
        public string ApplicationName => _appName;
        public float MinFontSize => 1f;
        public float MaxFontSize => 2000f;
        public IHistoryFontManager RecentFonts { get => _recentFonts; set => _recentFonts = value; }
        public IMessageCenter MessageCenter => _messageCenter;
        public IConfigure Configure { get => _configureController; set => _configureController = value; }
        public ColorPalettes SystemColorPalettes { get => _colorPalettes; set => _colorPalettes = value; }
        public IPicDocument CurrentPicDoc { get => _currentPicDoc; set => _currentPicDoc = value; }
        public IPicBox PicBox { get => _picBox; set => _picBox = value; }
        public TextLists TextLists { get => _textLists; set => _textLists = value; }
        public IMainForm MainForm { get => _mainForm; set => _mainForm = value; }
        public IFileService FileService { get => _fileService; set => _fileService = value; }
        public IDialogFactory DialogFactory { get => _dialogFactory; set => _dialogFactory = value; }
        public IImageProjectManager ImageProjectManager { get => _projectManager; set => _projectManager = value; }
        public IImageExporter ImageExporter { get => _imageExporter; set => _imageExporter = value; }
        public IConfigureSettingsService ConfigureSettingsService { get => _configureSettingsService; set => _configureSettingsService = value; }
        public EditSettings EditSettings { get => _editSettings; set => _editSettings = value; }
        public GeneralSettings GeneralSettings { get => _generalSettings; set => _generalSettings = value; }
        public IGradientCollections Gradients { get => _gradientCollections; set => _gradientCollections = value; }

        private SystemEnv()
        {
            _appName = "minoTec";
            _crQueue = new ColorQueue(MaxNumRecentColor);
            _objLock = new Object();
            _messageCenter = new MessageCenter();
        }

        private static object s_syncObject = new object();
        private static SystemEnv _instance;
        /// <summary>
        /// The null check and the creation both happen inside s_syncObject, so two threads making
        /// the first call together still get the same object; every call takes the lock, even after
        /// creation.
        /// </summary>
        public static SystemEnv GetInstance()
        {
            lock (s_syncObject)
            {
                if (_instance == null)
                {
                    _instance = new SystemEnv();
                }
            }
            return _instance;
        }

        /// <summary>
        /// Hands out a fresh copy, so a caller can change its array without altering the sizes
        /// later callers receive.
        /// </summary>
        public float[] GetFontSizeList()
        {
            float[] list = new float[_fontSizeList.Length];
            _fontSizeList.CopyTo(list, 0);
            return list;
        }

        public void AddColor(Color cr)
        {
            lock(_objLock)
            {
                _crQueue.AddColor(cr);
            }
        }

        /// <summary>
        /// A null list is ignored; otherwise the colours go in one by one in list order under a
        /// single lock, so no other thread's change lands between them.
        /// </summary>
        public void AddColors(List<Color> colors)
        {
            if (colors == null) return;
            lock(_objLock)
            {
                foreach(Color cr in colors)
                {
                    _crQueue.AddColor(cr);
                }
            }
        }

        /// <summary>
        /// Replaces the queue contents through ColorQueue.SetColors; a null list leaves the current
        /// colours as they are.
        /// </summary>
        public void SetRecentColors(List<SimpleColor> colors)
        {
            if (colors == null) return;
            lock (_objLock)
            {
                _crQueue.SetColors(colors);
            }
        }

        public void ClearRecentColors()
        {
            lock(_objLock)
            {
                _crQueue.Clear();
            }
        }

        public void ShowInfoBalloon(string message)
        {
            // MainForm starts out null, so until it is assigned the message is dropped.
            if(_mainForm != null)
            {
                _mainForm.ShowInfoBalloon(message);
            }
        }
    }
}
