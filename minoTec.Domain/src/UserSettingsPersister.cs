/*
 * Exports the user's settings into one XML file under a "UserSettings" root element, and imports
 * them back into an AppEnvironment. The exported settings are the app settings, custom toolbox
 * items, line styles, arrowheads, color palettes, watermarks and the current watermark sample
 * image. Saving appends one named child element per section and hands it to that section's
 * persister. Loading first checks the root name, then looks up each section by the same element
 * name and passes it to the matching reader. Element names and the order of the per-group
 * AppSettings calls are mirrored between save and load, so a group added on one side needs its
 * partner on the other.
 */
using System;
using System.IO;
using System.Xml;
using minoTec.Utility;
using minoTec.Controls;
using minoTec.Editor;

namespace minoTec.Domain
{
	/// <summary>
	/// Stateless; every member is static and works only on the document and environment passed in.
	/// </summary>
	internal class UserSettingsPersister
	{
		/// <summary>
		/// Builds a fresh document in memory and writes it only at the end, so an existing file is
		/// replaced as a whole; exceptions from the persisters or from Save are not caught here.
		/// </summary>
		public static void SaveSettings(string file, AppEnvironment env)
		{
			//create a new xml doc
			XmlDocument xmlDoc = new XmlDocument();
			//create root element
			XmlNode root = UtilXML.AppendRootNode(xmlDoc, "UserSettings");
			//set document root attribute
			SaveAttributes(root);
			XmlNode appSettingsNode = UtilXML.AppendChildNode(root, "AppSettings");
			SaveAppSettings(appSettingsNode, env.AppSettings);
			XmlNode extendedItemsNode = UtilXML.AppendChildNode(root, "ExtendedToolboxItems");
			CustomToolItemPersister.SaveData(extendedItemsNode, env.CustomToolItemCategories);
			XmlNode lineStylesNode = UtilXML.AppendChildNode(root, "LineStyles");
			LineStylesPersister.SaveDataToXml(lineStylesNode, env.LineStyleCollections);
			XmlNode lineArrowHeadsNode = UtilXML.AppendChildNode(root, "LineArrowHeads");
			LineArrowHeadsPersister.SaveDataToXml(lineArrowHeadsNode, env.LineArrowHeads);
			XmlNode colorPalettesNode = UtilXML.AppendChildNode(root, "ColorPalettes");
			ColorPalettesPersister.SaveDataToXml(colorPalettesNode, env.ColorPalettes, true);
			XmlNode watermarksNode = UtilXML.AppendChildNode(root, "Watermarks");
			WatermarksPersister.SaveDataToXml(watermarksNode, env.Watermarks);
			// The element is appended even when there is no sample image, and it then stays empty;
			// RestoreWatermarkSampleImageFile returns early when FileName is missing.
			XmlNode watermarkSampleImageFileNode = UtilXML.AppendChildNode(root, "WatermarkSampleImageFile");
			SaveWatermarkSampleImageFile(watermarkSampleImageFileNode);
			xmlDoc.Save(file);
		}

		/// <summary>
		/// Returns false with a formatted message only when the file cannot be parsed or its root
		/// is not "UserSettings"; on success errMsg is left as the empty string. Exceptions from
		/// the section readers propagate to the caller.
		/// </summary>
		public static bool LoadSettings(string file, AppEnvironment env, out string errMsg)
		{
			errMsg = "";
			// Null here covers both a file that fails to load and one with the wrong root element.
			XmlDocument xmlDoc = LoadAndVerifySettingsFile(file);
			if(xmlDoc == null)
			{
				errMsg = string.Format(Properties.Resources.UserSettingsPersister_ErrFileFormat, file);
				return false;
			}
			XmlElement root = xmlDoc.DocumentElement;
			//app settings
			XmlNode appSettingsNode = root.SelectSingleNode("AppSettings");
			// SelectSingleNode yields null when a section is absent, and that null is passed on
			// unchanged to the reader.
			LoadAppSettings(appSettingsNode, env.AppSettings);
			
			//custom items
			XmlNode extendedItemsNode = root.SelectSingleNode("ExtendedToolboxItems");
			CustomToolItemPersister.ReadDataFromXml(extendedItemsNode, env.CustomToolItemCategories);
			
			//Line Styles
			XmlNode lineStylesNode = root.SelectSingleNode("LineStyles");
			LineStylesPersister.ReadDataFromXml(lineStylesNode, env.LineStyleCollections);
			//Line ArrowHeads
			XmlNode lineArrowHeadsNode = root.SelectSingleNode("LineArrowHeads");
			LineArrowHeadsPersister.ReadDataFromXml(lineArrowHeadsNode, env.LineArrowHeads);
			//Color Palettes
			XmlNode colorPalettesNode = root.SelectSingleNode("ColorPalettes");
			ColorPalettesPersister.ReadDataFromXml(colorPalettesNode, env.ColorPalettes);
			//Watermarks
			XmlNode watermarksNode = root.SelectSingleNode("Watermarks");
			WatermarksPersister.ReadDataFromXml(watermarksNode, env.Watermarks);
			XmlNode watermarkSampleImageFileNode = root.SelectSingleNode("WatermarkSampleImageFile");
			// A missing sample-image element is tolerated, because the restore method returns on a
			// null node.
			RestoreWatermarkSampleImageFile(watermarkSampleImageFileNode);
			//save settings
			env.SaveAll();
			return (true);
		}

		#region private methods
		/// <summary>
		/// Writes each settings group under the same parent in a fixed order that LoadAppSettings
		/// mirrors call for call.
		/// </summary>
		private static void SaveAppSettings(XmlNode node, AppSettings data)
		{
			AppSettingsPersister.SaveLayoutToParent(node, data.Layout);
			AppSettingsPersister.SaveRecentFontsToParent(node, data.RecentFonts);
			AppSettingsPersister.SaveLogSettingsToParent(node, data.LogSettings);
			AppSettingsPersister.SaveDrawingSettingsToParent(node, data.DrawingSettings);
			
			AppSettingsPersister.SavePrintSettingsToParent(node, data.PrintSettings);
			AppSettingsPersister.SaveGradientItemsToParent(node, data.GradientItems);
			AppSettingsPersister.SaveLineDashItemsToParent(node, data.CustomLineDashItems);
			AppSettingsPersister.SaveSpecialCharSymbolsToParent(node, data.SpecialCharSymbols);
			AppSettingsPersister.SaveGridGuideSettingsToParent(node, data.GridGuideSettings);
			AppSettingsPersister.SaveEditSettingsToParent(node, data.EditSettings);
			AppSettingsPersister.SaveMapSettingsToParent(node, data.MapSettings);
			AppSettingsPersister.SaveShapeAsPictureSettingsToParent(node, data.ShapeAsPictureSettings);
			AppSettingsPersister.SaveExportImageSettingsToParent(node, data.CommonExportImageSettings);
			AppSettingsPersister.SaveScreenCaptureSettingsToParent(node, data.ScreenCaptureSettings);
			AppSettingsPersister.SaveScreenOperationSettingsToParent(node, data.ScreenOperationSettings);
			AppSettingsPersister.SaveBatchWatermarkSettingsToParent(node, data.BatchWatermarkSettings);
			AppSettingsPersister.SaveBatchImageConversionSettingsToParent(node, data.BatchImageConversionSettings);
			AppSettingsPersister.SaveNewImageSettingsToParent(node, data.NewImageSettings);
			AppSettingsPersister.SaveShortcutsToParent(node, data.ShortcutSettings);
			AppSettingsPersister.SaveKnowAboutDialogsToParent(node, data.KnowAboutDialogs);
			AppSettingsPersister.SaveNumberStampToParent(node, data.NumberStampSettings);
			AppSettingsPersister.SaveLetterStampToParent(node, data.LetterStampSettings);
			AppSettingsPersister.SaveImportExportSettingsToParent(node, data.ImportExportSettings);
			AppSettingsPersister.SaveExternalAppSettingsToParent(node, data.ExternalAppSettings);
			AppSettingsPersister.SaveGeneralSettingsToParent(node, data.GeneralSettings);
			AppSettingsPersister.SaveOfficeSettingsToParent(node, data.OfficeSettings);
			AppSettingsPersister.SaveUnitSettingsToParent(node, data.UnitSettings);
			AppSettingsPersister.SavePageSizesToParent(node, data.PageSizes);
			AppSettingsPersister.SaveDisplaySizesToParent(node, data.DisplaySizes);
			AppSettingsPersister.SaveSplitShapeSettingsToParent(node, data.SplitShapeSettings);
			AppSettingsPersister.SaveTextListsToParent(node, data.TextLists);
			AppSettingsPersister.SaveTextSearchToParent(node, data.TextSearchSettings);
		}

		/// <summary>
		/// Stores the version of the executing assembly, not of the file format, as the root's
		/// Version attribute.
		/// </summary>
		private static void SaveAttributes(XmlNode node)
		{
			string vers = UtilApp.GetCurrentVersion();
			UtilXML.SaveXMLAttrValue(node, "Version", vers);
		}

		/// <summary>
		/// Any exception, such as a missing file or malformed XML, is swallowed and becomes a null
		/// result. A well-formed file whose root is named "AppSettings" also returns null, because
		/// the name comparison is exact and case-sensitive.
		/// </summary>
		private static XmlDocument LoadAndVerifySettingsFile(string file)
		{
			XmlDocument xmlDoc = null;
			try
			{
				xmlDoc = UtilXML.LoadXml(file);
				if(!string.Equals(xmlDoc.DocumentElement.Name, "UserSettings"))
				{
					xmlDoc = null;
				}
			}
			catch(Exception)
			{
			}
			return (xmlDoc);
		}

		/// <summary>
		/// Reads each settings group into the existing objects of data rather than replacing them,
		/// in the order SaveAppSettings wrote them.
		/// </summary>
		private static void LoadAppSettings(XmlNode node, AppSettings data)
		{
			AppSettingsPersister.ReadLayoutFromParent(node, data.Layout);
			AppSettingsPersister.ReadRecentFontsFromParent(node, data.RecentFonts);
			AppSettingsPersister.ReadLogSettingsFromParent(node, data.LogSettings);
			AppSettingsPersister.ReadDrawingSettingsFromParent(node, data.DrawingSettings);
			
			AppSettingsPersister.ReadPrintSettingsFromParent(node, data.PrintSettings);
			AppSettingsPersister.ReadGradientItemsFromParent(node, data.GradientItems);
			AppSettingsPersister.ReadLineDashItemsFromParent(node, data.CustomLineDashItems);
			AppSettingsPersister.ReadSpecialCharSymbolsFromParent(node, data.SpecialCharSymbols);
			AppSettingsPersister.ReadGridGuideSettingsFromParent(node, data.GridGuideSettings);
			AppSettingsPersister.ReadEditSettingsFromParent(node, data.EditSettings);
			AppSettingsPersister.ReadMapSettingsFromParent(node, data.MapSettings);
			AppSettingsPersister.ReadShapeAsPictureSettingsFromParent(node, data.ShapeAsPictureSettings);
			AppSettingsPersister.ReadExportImageSettingsFromParent(node, data.CommonExportImageSettings);
			AppSettingsPersister.ReadScreenCaptureSettingsFromParent(node, data.ScreenCaptureSettings);
			AppSettingsPersister.ReadScreenOperationSettingsFromParent(node, data.ScreenOperationSettings);
			AppSettingsPersister.ReadBatchWatermarkSettingsFromParent(node, data.BatchWatermarkSettings);
			AppSettingsPersister.ReadBatchImageConversionSettingsFromParent(node,  data.BatchImageConversionSettings);
			AppSettingsPersister.ReadNewImageSettingsFromParent(node, data.NewImageSettings);
			AppSettingsPersister.ReadShortcutsFromParent(node, data.ShortcutSettings);
			AppSettingsPersister.ReadKnowAboutDialogsFromParent(node, data.KnowAboutDialogs);
			AppSettingsPersister.ReadNumberStampFromParent(node, data.NumberStampSettings);
			AppSettingsPersister.ReadLetterStampFromParent(node, data.LetterStampSettings);
			AppSettingsPersister.ReadImportExportSettingsFromParent(node, data.ImportExportSettings);
			AppSettingsPersister.ReadExternalAppSettingsFromParent(node, data.ExternalAppSettings);
			AppSettingsPersister.ReadGeneralSettingsFromParent(node, data.GeneralSettings);
			AppSettingsPersister.ReadOfficeSettingsFromParent(node, data.OfficeSettings);
			AppSettingsPersister.ReadUnitSettingsFromParent(node, data.UnitSettings);
			AppSettingsPersister.ReadPageSizesFromParent(node, data.PageSizes);
			AppSettingsPersister.ReadDisplaySizesFromParent(node, data.DisplaySizes);
			AppSettingsPersister.ReadSplitShapeSettingsFromParent(node, data.SplitShapeSettings);
			AppSettingsPersister.ReadTextListsFromParent(node, data.TextLists);
			AppSettingsPersister.ReadTextSearchFromParent(node, data.TextSearchSettings);
		}

		/// <summary>
		/// Embeds the current sample image in the node: its bare file name as an attribute and its
		/// bytes as binary content.
		/// </summary>
		private static void SaveWatermarkSampleImageFile(XmlNode node)
		{
			if(node == null)
			{
				return;
			}
			//watermark sample image file name
			string file = WatermarkSampleImageHelper.GetCurrentWatermarkSampleImageFile();
			// A missing or zero-length file writes nothing, leaving the element empty; File.Exists
			// also returns false for a null or empty path.
			if(File.Exists(file) && (new FileInfo(file).Length > 0))
			{
				// Only the name is kept, not the directory, so the restore side decides where the
				// file goes.
				string fileName = Path.GetFileName(file);
				UtilXML.SaveXMLAttrValue(node, "FileName", fileName);
				byte[] fileData = File.ReadAllBytes(file);
				UtilXML.SaveBinaryData(node, fileData);
			}
		}

		/// <summary>
		/// Guard order matters. With a missing name or an unsupported format, the existing sample
		/// files are kept. Once both checks pass, the current files are deleted before the payload
		/// is read. A supported name with empty or absent binary data therefore leaves no sample
		/// image at all.
		/// </summary>
		private static void RestoreWatermarkSampleImageFile(XmlNode node)
		{
			if(node == null)
			{
				return;
			}
			string fileName = UtilXML.GetXMLAttrWithDefaultValue(node, "FileName", "");
			if(string.IsNullOrEmpty(fileName))
			{
				return;
			}
			if(!WatermarkSampleImageHelper.IsFileFormatSupported(fileName))		//only for support format file
			{
				return;
			}
			//delete current watermark sample files
			WatermarkSampleImageHelper.DeleteWatermarkSampleImageFiles();
			//restore from settings file
			byte[] fileData = UtilXML.GetBinaryData(node);
			if((fileData == null) || (fileData.Length == 0))
			{
				return;
			}
			// Rebuilds a full path from the stored name alone, so the image is written to the
			// helper's sample-image location, wherever it came from.
			fileName = WatermarkSampleImageHelper.GetFullPathForSampleImageFile(fileName);
			UtilFile.WriteBinaryDataToFile(fileName, fileData);
		}
		#endregion
	}
}
