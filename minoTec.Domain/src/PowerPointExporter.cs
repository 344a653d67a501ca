/*
 * Exports an image file into PowerPoint through COM interop, either into a new presentation it
 * starts or into an open one found by name. Both paths first release whatever presentation and
 * application the exporter still holds, then pick or add a slide, place the picture and bring the
 * window forward. Only a new presentation is kept in the fields, with a close handler that hands
 * the exporter back to its manager. The static helpers list and look up open presentations by
 * name.
 */
using System;
using System.Windows.Forms;

using Microsoft.Office.Interop.PowerPoint;

using minoTec.Interface;
using minoTec.Controls;
using minoTec.Editor;
using minoTec.Utility;

namespace minoTec.Domain
{
	class PowerPointExporter : IOfficeExporter
	{
		private Microsoft.Office.Interop.PowerPoint.Application _app;
		private Microsoft.Office.Interop.PowerPoint.Presentation _presentation;
		private IOfficeExportManager _manager;

		private bool _disposed = false;

		public PowerPointExporter(IOfficeExportManager manager)
		{
			_manager = manager;
		}

		/// <summary>
		/// Runs only when Dispose was never called; it passes false, so it marks the exporter
		/// disposed without touching the COM objects.
		/// </summary>
		~PowerPointExporter()
		{
			this.Dispose(false);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (!this._disposed)
			{
				if (disposing)
				{
					this.ReleaseResources();
				}
				this._disposed = true;
			}
		}

		private void ReleaseResources()
		{
			// The presentation is released before the application that owns it, and both fields
			// are cleared so the next export starts without stale references.
			UtilCOMObject.ReleaseCOMObject(_presentation);
			_presentation = null;

			UtilCOMObject.ReleaseCOMObject(_app);
			_app = null;
		}

		public void SendImageToExistingPresentation(string presentationName, ImageFileInfo data, MSPowerPointSettings settings)
		{
			// The matching presentation is used only locally and gets no close handler, so the
			// exporter holds no COM object afterwards; no match leaves PowerPoint untouched.
			ReleaseResources();

			Presentation presentation = FindPrensentation(OfficeHelper.GetPowerPointApplication(), presentationName);
			if (presentation != null)
			{
				Shape imageShape;
				Slide slide = InsertShape(presentation, data, settings, out imageShape);
				ActivatePresentation(presentation, slide);
			}
		}

		/// <summary>
		/// Starts PowerPoint with a new presentation whose first slide holds the image. The
		/// exporter keeps the presentation until it closes, then hands itself back to the manager.
		/// </summary>
		public void SendImageToNewPresentation(ImageFileInfo data, MSPowerPointSettings settings)
		{
			ReleaseResources();

			_app = new Microsoft.Office.Interop.PowerPoint.Application();
			// Subscribed before the presentation is added so that closing it reaches
			// OnPresentationClose; msoTrue opens it in a window, which ActivatePresentation needs.
			_app.PresentationClose += OnPresentationClose;
			_presentation = _app.Presentations.Add(Microsoft.Office.Core.MsoTriState.msoTrue);

			Shape imageShape;
			Slide slide = InsertShape(_presentation, data, settings, out imageShape);
			ActivatePresentation(_presentation, slide);
		}

		private Slide InsertShape(Presentation presentation, ImageFileInfo data, MSPowerPointSettings settings, out Shape imageShape)
		{
			Slide slide = GetSlide(presentation, data, settings);
			imageShape = InsertShape(slide, data.FileName);
			return slide;
		}

		private void ActivatePresentation(Presentation presentation, Slide slide)
		{
			if (presentation != null && presentation.Windows.Count >= 1)
			{
				presentation.Windows[1].Activate();
				presentation.Application.Visible = Microsoft.Office.Core.MsoTriState.msoTrue;
				presentation.Application.Activate();
			}
			if (slide != null)
				slide.Select();
		}

		private Shape InsertShape(Slide slide, string fileName)
		{
			if (slide == null)
				return null;

			// Links and embeds the file at the slide's top-left corner; -1 for width and height
			// keeps the picture's own size, and scaling by 1 relative to the original size fixes
			// it at 100% with the aspect ratio locked.
			Shape imageShape = slide.Shapes.AddPicture(fileName, Microsoft.Office.Core.MsoTriState.msoTrue, Microsoft.Office.Core.MsoTriState.msoTrue, 0, 0, -1, -1);
			imageShape.LockAspectRatio = Microsoft.Office.Core.MsoTriState.msoTrue;
			imageShape.ScaleHeight(1, Microsoft.Office.Core.MsoTriState.msoTrue, Microsoft.Office.Core.MsoScaleFrom.msoScaleFromTopLeft);
			imageShape.ScaleWidth(1, Microsoft.Office.Core.MsoTriState.msoTrue, Microsoft.Office.Core.MsoScaleFrom.msoScaleFromTopLeft);

			return imageShape;
		}

		private Slide GetSlide(Presentation presentation, ImageFileInfo data, MSPowerPointSettings settings)
		{
			Slide slide = null;
			if (presentation != null)
			{
				// Example: with 3 slides and neither flag set, the slide shown in the first window
				// is used, or slide 3 when there is no window; an empty presentation or either
				// flag appends a slide at Count + 1.
				if (settings.AlwaysCreateNew || settings.NewSlide || presentation.Slides.Count <= 0)
				{
					CustomLayout customLayout = presentation.SlideMaster.CustomLayouts[Microsoft.Office.Interop.PowerPoint.PpSlideLayout.ppLayoutText];
					slide = presentation.Slides.AddSlide(presentation.Slides.Count + 1, customLayout);
					if (settings.IncludeText)
                    {
						slide.Shapes[1].TextFrame.TextRange.Text = VariableSubstituter.ProcessStringWithImageInfo(settings.ImageText, data);
                    }
				}
				else if (presentation.Windows.Count >= 1)
					slide = presentation.Windows[1].View.Slide;
				else
					slide = presentation.Slides[presentation.Slides.Count];
			}
			return slide;
		}

		private void OnPresentationClose(Presentation Pres)
		{
			try
			{
				// Any presentation closing in the started application triggers this; failures are
				// logged so no exception escapes into the PowerPoint event.
				_manager.ReleaseOfficeExporter(this);
			}
			catch (Exception e)
			{
				LogHelper.ShowError(e);
			}
		}

		#region IDisposable Members
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion

		public static System.Collections.Generic.List<string> GetExistingPresentatoins()
		{
			var names = new System.Collections.Generic.List<string>();
			
			try
			{
				foreach (Presentation presentation in OfficeHelper.GetPowerPointApplication().Presentations)
				{
					// Read-only presentations and those marked final are left out; on a
					// COMException the names collected so far are returned.
					if (
						presentation != null 
						&& presentation.ReadOnly != Microsoft.Office.Core.MsoTriState.msoTrue
						&& !presentation.Final
						)
					{
						names.Add(presentation.Name);
					}
				}
			}
			catch (System.Runtime.InteropServices.COMException)
			{

			}
			return names;
		}

		public static Presentation FindPrensentation(Microsoft.Office.Interop.PowerPoint.Application app, String name)
		{
			Presentation presentation = null;
			foreach (Presentation doc in app.Presentations)
			{
				// The first open presentation whose name matches while ignoring case is returned,
				// or null when none matches.
				if (doc != null && doc.Name.Equals(name, StringComparison.InvariantCultureIgnoreCase))
				{
					presentation = doc;
					break;
				}
			}
			return presentation;
		}
	}
}
