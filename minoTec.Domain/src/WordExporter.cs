/*
 * Places an image and an optional caption into Microsoft Word through COM interop, either into a
 * new document it creates and keeps, or at the current selection of a document already open. The
 * new-document path stores the Application and Document and subscribes to DocumentBeforeClose;
 * when Word closes that document, the IOfficeExportManager is asked to release this exporter. Each
 * send first releases any COM objects still held, and Dispose releases them too. The static
 * helpers list editable open documents by name and find one by exact name.
 */
using System;
using System.Collections.Generic;

using Microsoft.Office.Interop.Word;
using minoTec.Interface;
using minoTec.Utility;
using minoTec.Controls;
using minoTec.Render;
using minoTec.Document;
using minoTec.Domain.Properties;

namespace minoTec.Domain
{
    using Document = Microsoft.Office.Interop.Word.Document;

    /// <summary>
    /// Sends an image with its caption into a new Word document or one that is already open,
    /// through Word COM interop.
    /// </summary>
    internal class WordExporter : IOfficeExporter, IDisposable
    {
        /// <summary>
        /// Set only by SendImageToNewDocument, together with _wordDoc, and released through
        /// UtilCOMObject in ReleaseResources.
        /// </summary>
        private Application _app = null;
        private Document _wordDoc = null;
        private IOfficeExportManager _manager;
        private bool _disposed = false;

        public WordExporter(IOfficeExportManager manager)
        {
            _manager = manager;
        }

        ~WordExporter()
        {
            Dispose(false);
        }

        /// <summary>
        /// COM references are released only on an explicit Dispose; the finalizer path just marks
        /// the object disposed.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    ReleaseResources();
                }

                _disposed = true;
            }
        }

        private void ReleaseResources()
        {
            UtilCOMObject.ReleaseCOMObject(_wordDoc);
            _wordDoc = null;
            UtilCOMObject.ReleaseCOMObject(_app);
            _app = null;
        }

        public void SendImageToExistingDocument(string docName, ImageFileInfo data, MSWordSettings settings)
        {
            // Drops objects kept from an earlier new-document export before attaching to the
            // running Word; the objects used here stay in locals, not fields.
            ReleaseResources();
            Application app = OfficeHelper.GetWordApplication();
            // A null result, when no open document has exactly that name, makes the call do
            // nothing.
            Document doc = FindDocument(app, docName);

            if (doc != null)
            {
                // to let you know it's working
                ActivateDocument(doc);

                // Get focus
                Range range = app.Selection.Range;

                // Paragraph before image
                range.InsertParagraphAfter();

                // Image
                AddImageToLastParagraph(range, data.FileName);

                // Paragraph after image
                range.InsertParagraphAfter();

                // Text under image
                AddImageTextToParagraph(range, data, settings, true);
            }
        }

        /// <summary>
        /// Starts Word with a new document holding the image and its caption. The exporter keeps
        /// the document until Word closes it, then hands itself back to the manager.
        /// </summary>
        public void SendImageToNewDocument(ImageFileInfo data, MSWordSettings settings)
        {
            ReleaseResources();

            object missing = System.Type.Missing;
            _app = new Application();
            _app.DocumentBeforeClose += OnDocumentBeforeClose;
            _wordDoc = _app.Documents.Add(ref missing, ref missing, ref missing, ref missing);

            SetPageOrientation(_wordDoc, data, settings.PageOrientation);

            // Image, then the text under it in a paragraph of its own
            Range range = _wordDoc.Content;
            // Content spans the whole new document, so its last paragraph is the single empty one;
            // the picture goes there, then a new paragraph is opened for the caption.
            Paragraph p = AddImageToLastParagraph(range, data.FileName);
            range.InsertParagraphAfter();
            Paragraph pText = AddImageTextToParagraph(range, data, settings);
            // When no caption is added pText is null, and the cursor goes to the image paragraph
            // instead.
            MoveCursorToParagraphEnd(pText ?? p);

            ActivateDocument(_wordDoc);
        }

        // Ref: http://www.codeproject.com/Articles/44669/Automation-Hosting-of-MS-Word-and-Excel
        private Paragraph AddImageToLastParagraph(Range range, string file)
        {
            if (range == null)
                return null;

            object missing = System.Type.Missing;
            Paragraph p = null;

            // Inserts into the range's last paragraph; with no paragraphs it returns null and adds
            // nothing.
            int count = range.Paragraphs.Count;
            if (count > 0)
            {
                p = range.Paragraphs[count];

                // Align center
                p.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;

                // Add image
                InlineShape inlineShape = p.Range.InlineShapes.AddPicture(file, ref missing, ref missing, ref missing);
                // Locking the aspect ratio makes later resizing in Word keep the picture's
                // proportions.
                inlineShape.LockAspectRatio = Microsoft.Office.Core.MsoTriState.msoTrue;
            }

            return p;
        }

        private Paragraph AddImageTextToParagraph(Range range, ImageFileInfo data, MSWordSettings settings, bool addParagraphAfter=false)
        {
            if (range == null)
                return null;

            // No caption is written when IncludeText is off or the text is blank; the result is
            // then null.
            if (!settings.IncludeText || string.IsNullOrWhiteSpace(settings.ImageText))
                return null;

            // Variables in the caption template are filled from the image's info before insertion.
            string strText = VariableSubstituter.ProcessStringWithImageInfo(settings.ImageText, data);

            // Add text
            range.InsertAfter(strText);

            // Only the existing-document path asks for this extra paragraph, so later content
            // there starts below the caption.
            if (addParagraphAfter)
                range.InsertParagraphAfter();

            // Align center
            int count = range.Paragraphs.Count;
            Paragraph p = null;
            if (count > 0)
            {
                p = range.Paragraphs[count];
                p.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
            }

            return p;
        }

        private void ActivateDocument(Document doc)
        {
            if (doc != null)
            {
                // Word started through COM stays hidden until Visible is set; Activate then brings
                // the application and this document to the front.
                doc.Application.Visible = true;

                doc.Application.Activate();
                doc.Activate();
            }
        }

        private void MoveCursorToParagraphEnd(Paragraph paragraph)
        {
            if (paragraph != null)
            {
                paragraph.Range.Select();

                object objCollapseEnd = WdCollapseDirection.wdCollapseEnd;
                paragraph.Range.Collapse(ref objCollapseEnd);

                object wdUnitCharacter = WdUnits.wdCharacter;
                // A move of -1 in character units steps back one character.
                object move = -1;
                paragraph.Range.Move(ref wdUnitCharacter, ref move);
            }
        }

        /// <summary>
        /// Landscape is chosen for Landscape, or for Auto when the image is wider than tall: under
        /// Auto a 1920 by 1080 image gets landscape and a 1000 by 1000 one portrait; Portrait
        /// always gives portrait.
        /// </summary>
        private void SetPageOrientation(Document doc, ImageFileInfo data, PageOrientation orientation)
        {
            // Set page orientation
            if (!(orientation == PageOrientation.Landscape || (orientation == PageOrientation.Auto && data.Width > data.Height)))
                doc.PageSetup.Orientation = WdOrientation.wdOrientPortrait;
            else
                doc.PageSetup.Orientation = WdOrientation.wdOrientLandscape;
        }

        /// <summary>
        /// Cancel is left unchanged, so Word goes on closing; errors from the manager are shown
        /// rather than thrown back into Word's event.
        /// </summary>
        private void OnDocumentBeforeClose(Document Doc, ref bool Cancel)
        {
            try
            {
                // Release the reference to itself
                _manager.ReleaseOfficeExporter(this);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Lists names of open documents that are neither read-only nor marked final; a
        /// COMException while reaching Word or walking its documents returns the names gathered so
        /// far, possibly none.
        /// </summary>
        public static List<string> GetExistingDocuments()
        {
            List<string> docList = new List<string>();
            try
            {
                Application app = OfficeHelper.GetWordApplication();
                foreach (Document doc in app.Documents)
                {
                    if (!doc.ReadOnly && !doc.Final)
                        docList.Add(doc.Name);
                }
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                return docList;
            }

            return docList;
        }

        /// <summary>
        /// Returns the first document whose Name matches exactly, case included, or null.
        /// </summary>
        public static Document FindDocument(Application app, string name)
        {
            Document docFound = null;
            foreach (Document doc in app.Documents)
            {
                if (string.Equals(doc.Name, name))
                {
                    docFound = doc;
                    break;
                }
            }

            return docFound;
        }
    }
}
