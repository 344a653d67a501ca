/*
 * Keeps the application's settings in an XML file and moves them between that file and an
 * AppSettings object. Loading parses the file through UtilXML. Then, while holding the settings'
 * SyncObject lock, ReadXML passes each named child of the root element to a section reader. That
 * reader copies attributes and child elements into the matching sub-object of AppSettings. Saving
 * builds a new document with an AppSettings root, fills it through SaveXML under the same lock,
 * and writes the file after the lock is released. Each Read method has a Save partner, and the two
 * must agree on element names, attribute names and NameTypeConverter mappings, or values fall back
 * to defaults on the next load.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using System.Drawing;

using minoTec.Utility;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Editor;
using minoTec.Document;

namespace minoTec.Domain
{
    /// <summary>
    /// Static helper class with no fields. Every method works only on the XmlNode and the settings
    /// object passed to it, so the only shared state is the settings instance and its SyncObject.
    /// </summary>
    internal class AppSettingsPersister
    {
        #region Read from file

        /// <summary>
        /// Applies the file's contents to the existing settings instance instead of building a new
        /// one. A section missing from the file keeps the caller's values or has its list emptied,
        /// depending on the reader. An attribute missing from a section that is present gets that
        /// reader's default.
        /// </summary>
        public static void ReadSettingsFromFile(String file, AppSettings settings)
        {
            XmlDocument doc = null;
            try
            {
                // The file is parsed before the lock is taken, so reading from disk does not hold
                // SyncObject.
                doc = UtilXML.LoadXml(file);
            }
            catch (Exception e)
            {
                // Any failure from UtilXML.LoadXml is rethrown as a plain Exception with the
                // localized resource message, and the original exception is kept as InnerException
                // for diagnosis.
                throw new Exception(Properties.Resources.AppSettingsPersister_ErrLoadXml, e);
            }

            // A null document from LoadXml leaves the settings untouched and raises no error, so
            // the caller cannot tell this case apart from a file with no sections.
            if (doc != null)
            {
                // While ReadXML runs under SyncObject, other code that locks the same object
                // waits. It therefore sees either the old values or the fully read ones, never a
                // mix of sections.
                lock (settings.SyncObject)
                {
                    // Reading starts at DocumentElement, and its name is not checked against the
                    // AppSettings root written by SaveSettingsToFile.
                    ReadXML(doc.DocumentElement, settings);
                }
            }
        }

        #endregion

        #region Save to File

        /// <summary>
        /// The whole document is built in memory before it is written. If serializing any section
        /// throws, UtilXML.SaveXml is never reached and the file on disk is left as it was.
        /// </summary>
        public static void SaveSettingsToFile(String file, AppSettings settings)
        {
            XmlDocument doc = new XmlDocument();
            // The root element is named AppSettings. ReadSettingsFromFile does not check this
            // name, but other tools reading the file may expect it.
            XmlNode nodeRoot = UtilXML.AppendRootNode(doc, "AppSettings");
            // Only the in-memory serialization runs under SyncObject. The disk write on the
            // following step happens after the lock is released, so slow I/O does not block other
            // users of the settings.
            lock (settings.SyncObject)
            {
                SaveXML(nodeRoot, settings);
            }

            UtilXML.SaveXml(file, doc);
        }

        #endregion

        #region Read data

        /// <summary>
        /// Sends each top-level section to its reader by element name. These names must match the
        /// ones in SaveXML, and several differ from the property they fill: KnowAboutMsgBoxes fills
        /// KnowAboutDialogs, TextList fills TextLists, ScreenOperations fills
        /// ScreenOperationSettings, and BatchWatermark fills BatchWatermarkSettings.
        /// SelectSingleNode returns null for a missing section, and each reader decides what that
        /// means. Most return at once and keep the current values. ReadRecentFiles and
        /// ReadRecentFonts clear their list first, so a file without those sections empties them.
        /// </summary>
        private static void ReadXML(XmlNode nodeRoot, AppSettings data)
        {
            ReadLayout(nodeRoot.SelectSingleNode("Layout"), data.Layout);
            ReadRecentFiles(nodeRoot.SelectSingleNode("RecentFiles"), data.RecentFiles);
            ReadRecentFonts(nodeRoot.SelectSingleNode("RecentFonts"), data.RecentFonts);
            ReadLogSettings(nodeRoot.SelectSingleNode("LogSettings"), data.LogSettings);
            ReadDrawingSettings(nodeRoot.SelectSingleNode("DrawingSettings"), data.DrawingSettings);
            ReadPrintSettings(nodeRoot.SelectSingleNode("PrintSettings"), data.PrintSettings);
            ReadGradientItems(nodeRoot.SelectSingleNode("GradientItems"), data.GradientItems);
            ReadLineDashItems(nodeRoot.SelectSingleNode("LineDashItems"), data.CustomLineDashItems);
            ReadSpecialCharSymbols(nodeRoot.SelectSingleNode("SpecialCharSymbols"), data.SpecialCharSymbols);
            ReadGridGuideSettings(nodeRoot.SelectSingleNode("GridGuideSettings"), data.GridGuideSettings);
            ReadEditSettings(nodeRoot.SelectSingleNode("EditSettings"), data.EditSettings);
            ReadMapSettings(nodeRoot.SelectSingleNode("MapSettings"), data.MapSettings);
            ReadShapeAsPictureSettings(nodeRoot.SelectSingleNode("ShapeAsPictureSettings"), data.ShapeAsPictureSettings);
            ReadExportImageSettings(nodeRoot.SelectSingleNode("CommonExportImageSettings"), data.CommonExportImageSettings);
            ReadScreenCaptureSettings(nodeRoot.SelectSingleNode("ScreenCaptureSettings"), data.ScreenCaptureSettings);
            ReadScreenOperationSettings(nodeRoot.SelectSingleNode("ScreenOperations"), data.ScreenOperationSettings);
            ReadBatchWatermarkSettings(nodeRoot.SelectSingleNode("BatchWatermark"), data.BatchWatermarkSettings);
            ReadBatchImageConversionSettings(nodeRoot.SelectSingleNode("BatchImageConversion"), data.BatchImageConversionSettings);
            ReadNewImageSettings(nodeRoot.SelectSingleNode("NewImageSettings"), data.NewImageSettings);
            ReadShortcuts(nodeRoot.SelectSingleNode("Shortcuts"), data.ShortcutSettings);
            ReadKnowAboutDialogs(nodeRoot.SelectSingleNode("KnowAboutMsgBoxes"), data.KnowAboutDialogs);
            ReadNumberStamp(nodeRoot.SelectSingleNode("NumberStamp"), data.NumberStampSettings);
            ReadLetterStamp(nodeRoot.SelectSingleNode("LetterStamp"), data.LetterStampSettings);
            ReadImportExportSettings(nodeRoot.SelectSingleNode("ImportExportSettings"), data.ImportExportSettings);
            ReadExternalAppSettings(nodeRoot.SelectSingleNode("ExternalAppSettings"), data.ExternalAppSettings);
            ReadGeneralSettings(nodeRoot.SelectSingleNode("GeneralSettings"), data.GeneralSettings);
            ReadOfficeSettings(nodeRoot.SelectSingleNode("OfficeSettings"), data.OfficeSettings);
            ReadUnitSettings(nodeRoot.SelectSingleNode("UnitSettings"), data.UnitSettings);
            ReadPageSizes(nodeRoot.SelectSingleNode("PageSizes"), data.PageSizes);
            ReadDisplaySizes(nodeRoot.SelectSingleNode("DisplaySizes"), data.DisplaySizes);
            ReadSplitShapeSettings(nodeRoot.SelectSingleNode("SplitShapeSettings"), data.SplitShapeSettings);
            // Grid overlay, preferred shadow and color replacement are read by other persister
            // classes. They must stay in step with the matching calls at the end of SaveXML.
            CommonDocDataPersister.ReadGridOverlay(nodeRoot.SelectSingleNode("GridOverlay"), data.DefaultGridOverlay);
            ReadTextLists(nodeRoot.SelectSingleNode("TextList"), data.TextLists);
            ReadTextSearch(nodeRoot.SelectSingleNode("TextSearchSettings"), data.TextSearchSettings);
            ShapeSettingsPersister.ReadShadow(nodeRoot.SelectSingleNode("PreferredShadowSettings"), data.PreferredShadow);
            CommonDataPersister.ReadColorReplacementSettings(nodeRoot.SelectSingleNode("ColorReplacementSettings"), data.ColorReplacementSettings);
        }

        #region Layout

        /// <summary>
        /// Restores the UI layout: culture, main window, dialogs, ruler, button defaults, viewer
        /// background, checkerboard, property panel and recent colors. If the Layout element is
        /// missing, nothing is changed, including the nested button-category and recent-color
        /// lists, which would otherwise be cleared.
        /// </summary>
        private static void ReadLayout(XmlNode node, Layout data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            // When the Layout element exists but has no CurrentCulture attribute, the culture code
            // becomes the literal "auto".
            data.CurrentCultureCode = UtilXML.GetXMLAttrWithDefaultValue(node, "CurrentCulture", "auto");

            ReadWindowSize(node.SelectSingleNode("WindowSize"), data.WindowSize);
            ReadDialogs(node.SelectSingleNode("Dialogs"), data.Dialogs);
            ReadRulerSettings(node.SelectSingleNode("RulerSettings"), data.RulerSettings);
            ReadButtonCategories(node.SelectSingleNode("ButtonCategories"), data.ButtonCategories);
            // The viewer background color uses the second color format, ReadSimpleColor2. It pairs
            // with SaveSimpleColor2 in SaveLayout.
            CommonDataPersister.ReadSimpleColor2(node.SelectSingleNode("ImageViewerBGColor"), data.ImageViewerBGColor);
            CommonDataPersister.ReadCheckerBoard(node.SelectSingleNode("CheckerboardSettings"), data.Checkerboard);
            ReadPropertyPanel(node.SelectSingleNode("PropertyPanel"), data.PropertyPanel);
            ReadRecentColors(node.SelectSingleNode("RecentColors"), data.RecentColors);
        }

        /// <summary>
        /// Public entry point that reads only the Layout child of nodeParent, as written by
        /// SaveLayoutToParent. nodeParent itself must not be null, because SelectSingleNode is
        /// called on it directly. A parent without a Layout child leaves the layout unchanged.
        /// </summary>
        public static void ReadLayoutFromParent(XmlNode nodeParent, Layout data)
        {
            ReadLayout(nodeParent.SelectSingleNode("Layout"), data);
        }

        /// <summary>
        /// Main window size and state. When an attribute is missing, the defaults are 800 wide, 600
        /// high and not maximized.
        /// </summary>
        private static void ReadWindowSize(XmlNode node, WindowSize data)
        {
            data.Width = UtilXML.GetXMLAttrWithDefaultValue(node, "Width", 800);
            data.Height = UtilXML.GetXMLAttrWithDefaultValue(node, "Height", 600);
            data.IsMaximized = UtilXML.GetXMLAttrWithDefaultValue(node, "IsMaximized", false);
        }

        /// <summary>
        /// Replaces the saved per-dialog sizes with the Dialog children, in document order. The
        /// list is cleared only after the Dialogs element is found, so a file without it keeps the
        /// current list. A child without Width or Height gets 0 for that value, and one without
        /// Name gets an empty name. Dialogs are not merged by name, so two Dialog elements with the
        /// same Name both end up in the list.
        /// </summary>
        private static void ReadDialogs(XmlNode node, List<DialogInfo> data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            data.Clear();

            XmlNodeList nodes = node.SelectNodes("Dialog");
            if (nodes == null)
            {
                return;
            }

            foreach (XmlNode child in nodes)
            {
                DialogInfo info = new DialogInfo();
                info.Name = UtilXML.GetXMLAttrWithDefaultValue(child, "Name", string.Empty);
                info.Width = UtilXML.GetXMLAttrWithDefaultValue(child, "Width", 0);
                info.Height = UtilXML.GetXMLAttrWithDefaultValue(child, "Height", 0);
                info.IsMaximized = UtilXML.GetXMLAttrWithDefaultValue(child, "IsMaximized", false);
                data.Add(info);
            }
        }

        /// <summary>
        /// Ruler visibility defaults to true. The display unit is stored by name and mapped back
        /// through NameTypeConverter.GetDisplayUnitByName, the reverse of GetDisplayUnitName in
        /// SaveRulerSettings. A missing attribute passes an empty name to the converter, which
        /// decides the resulting unit.
        /// </summary>
        private static void ReadRulerSettings(XmlNode node, RulerSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            data.Visible = UtilXML.GetXMLAttrWithDefaultValue(node, "Visible", true);
            String name = UtilXML.GetXMLAttrWithDefaultValue(node, "DisplayUnit", String.Empty);
            data.DisplayUnit = NameTypeConverter.GetDisplayUnitByName(name);
        }

        /// <summary>
        /// The list is cleared before the null check, so a Layout element without ButtonCategories
        /// ends with no category defaults at all. This differs from ReadDialogs, which keeps its
        /// list in that case. Rows are added in document order.
        /// </summary>
        private static void ReadButtonCategories(XmlNode node, List<ButtonCategoryAction> data)
        {
            data.Clear();
            if (node == null)
            {
                return;
            }

            XmlNodeList nodes = node.SelectNodes("ButtonCategory");
            if (nodes == null)
            {
                return;
            }

            foreach (XmlNode child in nodes)
            {
                String strCategory = UtilXML.GetXMLAttrWithDefaultValue(child, "Category", String.Empty);
                String strAction = UtilXML.GetXMLAttrWithDefaultValue(child, "DefaultButton", String.Empty);
                ButtonCategoryType category = NameTypeConverter.GetButtonCategoryByName(strCategory);
                ImageActionType action = NameTypeConverter.GetImageActionByName(strAction);

                // A row whose Category name maps to ButtonCategoryType.Unknown is dropped. The
                // action is not checked the same way: a row with a known category but an
                // unrecognized DefaultButton name is still added, with whatever
                // GetImageActionByName returned.
                if (category == ButtonCategoryType.Unknown)
                {
                    continue;
                }
                ButtonCategoryAction btn = new ButtonCategoryAction();
                btn.Category = category;
                btn.Action = action;
                data.Add(btn);
            }
        }

        /// <summary>
        /// Property panel visibility flags default to true and the width defaults to 245.
        /// OverviewBoxHeight is the text of a child element, not an attribute, because
        /// SavePropertyPanel writes it with SaveText. Its default is 120.
        /// </summary>
        private static void ReadPropertyPanel(XmlNode node, PropertyPanelSettings data)
        {
            if (node == null)
            {
                return;
            }

            data.Visible = UtilXML.GetXMLAttrWithDefaultValue(node, "Visible", true);
            data.OverviewVisible = UtilXML.GetXMLAttrWithDefaultValue(node, "OverviewVisible", true);
            data.Width = UtilXML.GetXMLAttrWithDefaultValue(node, "Width", 245);
            XmlNode child = node.SelectSingleNode("OverviewBoxHeight");
            data.OverviewBoxHeight = UtilXML.GetNodeValueWithDefaultValue(child, 120);
            // CheckPanelVisibility runs only after every field has been assigned, so any
            // adjustment it makes works on the final values from the file rather than on a
            // half-updated panel.
            data.CheckPanelVisibility();
        }

        /// <summary>
        /// Cleared before the null check, so a Layout element without RecentColors ends with an
        /// empty list. Each Color child becomes a new SimpleColor, filled by ReadSimpleColor2 in
        /// document order. This is the counterpart of SaveSimpleColor2 in SaveRecentColors.
        /// </summary>
        private static void ReadRecentColors(XmlNode node, List<SimpleColor> data)
        {
            data.Clear();
            if (node == null)
            {
                return;
            }

            XmlNodeList nodes = node.SelectNodes("Color");
            if (nodes == null)
            {
                return;
            }

            foreach (XmlNode child in nodes)
            {
                SimpleColor color = new SimpleColor();
                CommonDataPersister.ReadSimpleColor2(child, color);

                data.Add(color);
            }
        }

        #endregion

        #region RecentFiles, RecentFonts

        /// <summary>
        /// Cleared first, so a file without a RecentFiles section leaves no recent files. Each path
        /// is the text of a File child, matching SaveText in SaveRecentFiles. Entries are added in
        /// document order through StringItemList.AddItem.
        /// </summary>
        private static void ReadRecentFiles(XmlNode node, StringItemList data)
        {
            data.Clear();

            if (node == null)
            {
                return;
            }

            XmlNodeList nodes = node.SelectNodes("File");
            if (nodes == null)
            {
                return;
            }

            foreach (XmlNode child in nodes)
            {
                String file = string.Empty;
                // GetNodeValue writes into file by reference. If a child yields no value, file
                // stays empty and the next check skips it.
                UtilXML.GetNodeValue(child, ref file);
                if (!string.IsNullOrEmpty(file))
                {
                    data.AddItem(file);
                }
            }
        }

        /// <summary>
        /// Cleared first, like the recent files. Font names are stored in a Name attribute on Font
        /// children, not as element text. This matches SaveRecentFonts.
        /// </summary>
        private static void ReadRecentFonts(XmlNode node, StringItemList data)
        {
            data.Clear();
            if (node == null)
            {
                return;
            }

            XmlNodeList nodes = node.SelectNodes("Font");
            if (nodes == null)
            {
                return;
            }

            foreach (XmlNode child in nodes)
            {
                String strFont = UtilXML.GetXMLAttrWithDefaultValue(child, "Name", string.Empty);
                // A name is kept only if it is non-empty and UtilFonts.FontExists accepts it. A
                // saved name that FontExists rejects at load time is dropped, so it is also
                // missing from the file after the next save.
                if (!string.IsNullOrEmpty(strFont) && UtilFonts.FontExists(strFont))
                {
                    data.AddItem(strFont);
                }
            }
        }

        /// <summary>
        /// Reads only the RecentFonts child of nodeParent, using the same element name as ReadXML.
        /// Pairs with SaveRecentFontsToParent.
        /// </summary>
        public static void ReadRecentFontsFromParent(XmlNode nodeParent, StringItemList data)
        {
            ReadRecentFonts(nodeParent.SelectSingleNode("RecentFonts"), data);
        }

        #endregion

        #region LogSettings

        /// <summary>
        /// Logging defaults to on when the IsTurnedOn attribute is missing.
        /// </summary>
        private static void ReadLogSettings(XmlNode node, LogSettings data)
        {
            data.IsTurnedOn = UtilXML.GetXMLAttrWithDefaultValue(node, "IsTurnedOn", true);
        }

        /// <summary>
        /// Reads only the LogSettings child of nodeParent. Pairs with SaveLogSettingsToParent,
        /// which uses the same element name.
        /// </summary>
        public static void ReadLogSettingsFromParent(XmlNode nodeParent, LogSettings data)
        {
            ReadLogSettings(nodeParent.SelectSingleNode("LogSettings"), data);
        }

        #endregion

        #region DrawingSettings

        /// <summary>
        /// Fills the default drawing style in this order: outline and fill type by name, three
        /// colors, font name and size, then the nested default shape, text, leader line, dimension,
        /// jagged rectangle, effect and arrow settings. If the DrawingSettings element is missing,
        /// nothing changes.
        /// </summary>
        private static void ReadDrawingSettings(XmlNode node, DrawingSettings data)
        {
            if (node == null)
            {
                return;
            }

            // When the attribute is missing, both outline and fill types are looked up with the
            // name "Color", so their fallback comes from whatever the converter maps that name to.
            String strValue = UtilXML.GetXMLAttrWithDefaultValue(node, "OutlineType", "Color");
            data.OutlineType = NameTypeConverter.GetOutlineTypeByName(strValue);

            strValue = UtilXML.GetXMLAttrWithDefaultValue(node, "FillType", "Color");
            data.FillType = NameTypeConverter.GetFillTypeByName(strValue);

            XmlNode child = node.SelectSingleNode("FontColor");
            CommonDataPersister.ReadSimpleColor2(child, data.FontColor);

            child = node.SelectSingleNode("LineColor");
            CommonDataPersister.ReadSimpleColor2(child, data.LineColor);

            child = node.SelectSingleNode("FillColor");
            CommonDataPersister.ReadSimpleColor2(child, data.FillColor);

            child = node.SelectSingleNode("FontName");
            data.FontName = UtilXML.GetNodeValueWithDefaultValue(child, string.Empty);

            child = node.SelectSingleNode("FontSize");
            // Font size is stored as a double and narrowed to float here. SaveDrawingSettings
            // widens it back before writing, so the default 12.0 becomes 12f and a saved 10.5
            // reads back as 10.5f.
            data.FontSize = (float)UtilXML.GetNodeValueWithDefaultValue(child, 12.0);

            child = node.SelectSingleNode("DefaultShapeSettings");
            // The presence of the DefaultShapeSettings element is the flag itself.
            // SaveDrawingSettings writes that element only when UseDefaultShapeSettings is true,
            // so the flag survives a round trip without an attribute of its own.
            // ReadDefaultShapeSettings then returns early when the child is null.
            data.UseDefaultShapeSettings = (child != null);
            ReadDefaultShapeSettings(child, data.DefaultShapeSettings);
            child = node.SelectSingleNode("DefaultBlockTextSettings");
            // BlockText is replaced by the object ReadBlockText returns, not filled in place. Any
            // other reference to the previous BlockText object no longer reflects these settings
            // after a load.
            data.BlockText = PersistCommon.ReadBlockText(child);
            data.BlockText.Text = String.Empty; // Text should be always empty in this context

            child = node.SelectSingleNode("DefaultLeaderLineSettings");
            // Each as cast yields null when the stored default object is not of that type or a
            // subtype, and null is then what the reader receives. The Save side uses the same
            // casts, so both directions treat such an object alike.
            ShapeSettingsPersister.ReadLeaderLineSettings(child, data.DefaultLeaderLineSettings as LeaderLineSettings);
            child = node.SelectSingleNode("DefaultLinearDimensionSettings");
            ShapeSettingsPersister.ReadExtendedLinearDimensionSettings(child, data.DefaultLinearDimensionSettings as ExtendedLinearDimensionSettings);
            child = node.SelectSingleNode("DefaultJaggedRectSettings");
            PersistCommon.ReadJaggedRectData(child, data.DefaultJaggedRectSettings as JaggedRectData);

            child = node.SelectSingleNode("DefaultEffectSettings");
            ShapeSettingsPersister.ReadEffectSettings(child, data.EffectSettings);

            child = node.SelectSingleNode("StartArrow");
            // The start arrow is read into the existing StartArrow object.
            PersistLineArrowHead.ReadLineArrowHead(child, data.StartArrow);
            child = node.SelectSingleNode("EndArrow");
            // A missing EndArrow element replaces the property with a new default arrow from
            // LineArrowHeadsProvider, instead of filling the existing object in place as
            // StartArrow is.
            if (child == null)
            {
                // Version < 1.4.1 had no endArrow, Create default settings for it
                data.EndArrow = LineArrowHeadsProvider.GetInstance().CreateDefaultEndArrow();
            }
            else
            {
                PersistLineArrowHead.ReadLineArrowHead(child, data.EndArrow);
            }
        }

        /// <summary>
        /// The style settings sit one level below DefaultShapeSettings, under a Settings child.
        /// This matches the extra node that SaveDefaultShapeSettings appends.
        /// </summary>
        private static void ReadDefaultShapeSettings(XmlNode node, StyleSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            ShapeSettingsPersister.ReadStyleSettings(node.SelectSingleNode("Settings"), data);
        }

        /// <summary>
        /// Reads only the DrawingSettings child of nodeParent. Pairs with
        /// SaveDrawingSettingsToParent.
        /// </summary>
        public static void ReadDrawingSettingsFromParent(XmlNode nodeParent, DrawingSettings data)
        {
            ReadDrawingSettings(nodeParent.SelectSingleNode("DrawingSettings"), data);
        }

        #endregion

        #region PrintSettings

        /// <summary>
        /// Page orientation is the text of a PageOrientation child, not an attribute, because
        /// SavePrintSettings writes it with SaveText. A missing child gives the converter an empty
        /// name. Margins use the second margin format, ReadMargin2, which pairs with SaveMargin2.
        /// </summary>
        private static void ReadPrintSettings(XmlNode node, PrintSettings data)
        {
            if (node == null)
            {
                return;
            }

            String value = UtilXML.GetNodeValueWithDefaultValue(node.SelectSingleNode("PageOrientation"), "");
            data.PageOrientation = NameTypeConverter.GetPageOrientationByName(value);

            CommonDataPersister.ReadMargin2(node.SelectSingleNode("PageMargin"), data.PageMargin);
        }

        /// <summary>
        /// Reads only the PrintSettings child of nodeParent. Pairs with SavePrintSettingsToParent.
        /// </summary>
        public static void ReadPrintSettingsFromParent(XmlNode nodeParent, PrintSettings data)
        {
            ReadPrintSettings(nodeParent.SelectSingleNode("PrintSettings"), data);
        }

        #endregion

        #region GradientItems

        /// <summary>
        /// Once the GradientItems element exists, the gallery is replaced with its Item children in
        /// order. Each item takes its name from an attribute, defaulting to empty. Its gradient
        /// comes from a nested GradientSettings element, read into the new item's own Data object.
        /// </summary>
        private static void ReadGradientItems(XmlNode node, List<GradientGalleryItem> data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            data.Clear();

            XmlNodeList nodes = node.SelectNodes("Item");
            if (nodes == null)
            {
                return;
            }

            foreach (XmlNode child in nodes)
            {
                GradientGalleryItem item = new GradientGalleryItem();
                item.Name = UtilXML.GetXMLAttrWithDefaultValue(child, "Name", "");
                CommonDataPersister.ReadGradientSettings(child.SelectSingleNode("GradientSettings"), item.Data);
                data.Add(item);
            }
        }

        /// <summary>
        /// Reads only the GradientItems child of nodeParent. Pairs with SaveGradientItemsToParent.
        /// </summary>
        public static void ReadGradientItemsFromParent(XmlNode nodeParent, List<GradientGalleryItem> data)
        {
            ReadGradientItems(nodeParent.SelectSingleNode("GradientItems"), data);
        }

        #endregion

        #region LineDashItems

        /// <summary>
        /// Each Item stores its dash pattern as a string in DashData and its offset as a double in
        /// DashOffset, defaulting to an empty pattern and 0.0. Both go straight to the DashDef
        /// constructor, so the pattern text is not checked here.
        /// </summary>
        private static void ReadLineDashItems(XmlNode node, List<DashDef> data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            data.Clear();

            XmlNodeList nodes = node.SelectNodes("Item");
            if (nodes == null)
            {
                return;
            }

            foreach (XmlNode child in nodes)
            {
                String pattern = UtilXML.GetXMLAttrWithDefaultValue(child, "DashData", "");
                double offset = UtilXML.GetXMLAttrWithDefaultValue(child, "DashOffset", 0.0);
                DashDef item = new DashDef(pattern, offset);
                data.Add(item);
            }
        }

        /// <summary>
        /// Reads only the LineDashItems child of nodeParent. Pairs with SaveLineDashItemsToParent.
        /// </summary>
        public static void ReadLineDashItemsFromParent(XmlNode nodeParent, List<DashDef> data)
        {
            ReadLineDashItems(nodeParent.SelectSingleNode("LineDashItems"), data);
        }

        #endregion

        #region SpecialCharSymbols

        /// <summary>
        /// ShowNameAsHint is read before the symbols are cleared, so it is applied even when no
        /// Item children follow. The symbols are then rebuilt from Item children in document order
        /// through AddItem.
        /// </summary>
        private static void ReadSpecialCharSymbols(XmlNode node, SpecialCharSymbolSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            data.ShowNameAsHint = UtilXML.GetXMLAttrWithDefaultValue(node, "ShowNameAsHint", false);
            data.Clear();

            XmlNodeList nodes = node.SelectNodes("Item");
            if (nodes == null)
            {
                return;
            }

            foreach (XmlNode child in nodes)
            {
                SpecialCharSymbol item = new SpecialCharSymbol();
                String name = UtilXML.GetXMLAttrWithDefaultValue(child, "Name", "");
                // The symbol is stored as its integer character code and cast back to char here,
                // reversing the (int) cast in SaveSpecialCharSymbols. A saved Char of 65 reads
                // back as 'A'. A missing Char attribute gives code 0, which becomes '\0' and is
                // still added.
                item = new SpecialCharSymbol((char)UtilXML.GetXMLAttrWithDefaultValue(child, "Char", 0), name);
                data.AddItem(item);
            }
        }

        /// <summary>
        /// Reads only the SpecialCharSymbols child of nodeParent. Pairs with
        /// SaveSpecialCharSymbolsToParent.
        /// </summary>
        public static void ReadSpecialCharSymbolsFromParent(XmlNode nodeParent, SpecialCharSymbolSettings data)
        {
            ReadSpecialCharSymbols(nodeParent.SelectSingleNode("SpecialCharSymbols"), data);
        }

        #endregion

        #region GridGuideSettings

        /// <summary>
        /// The snap buffer defaults to Constants.DefaultSnapBuffer. The grid and guide line
        /// sub-sections follow, and each reader does nothing when its element is missing.
        /// </summary>
        private static void ReadGridGuideSettings(XmlNode node, GridGuideSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            data.SnapBuffer = UtilXML.GetXMLAttrWithDefaultValue(node, "SnapBuffer", Constants.DefaultSnapBuffer);

            ReadGridSettings(node.SelectSingleNode("GridSettings"), data.GridSettings);
            ReadGuideLineSettings(node.SelectSingleNode("GuideLineSettings"), data.GuideLineSettings);
        }

        /// <summary>
        /// The grid spacing defaults to Constants.DefaultGridSpacing.
        /// </summary>
        private static void ReadGridSettings(XmlNode node, GridSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            data.Spacing = UtilXML.GetXMLAttrWithDefaultValue(node, "Spacing", Constants.DefaultGridSpacing);
            // The grid color uses ReadSimpleColor, the first color format, not ReadSimpleColor2 as
            // most colors in this class do. SaveGridSettings writes it with SaveSimpleColor, so
            // changing the format on only one side would break the round trip.
            CommonDataPersister.ReadSimpleColor(node.SelectSingleNode("Color"), data.LineColor);
        }

        /// <summary>
        /// Reads the guide line color and margin, then the two guide positions. The color uses the
        /// first color format, as the grid color does.
        /// </summary>
        private static void ReadGuideLineSettings(XmlNode node, GuideLineSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            XmlNode child = node.SelectSingleNode("Color");
            CommonDataPersister.ReadSimpleColor(child, data.LineColor);

            child = node.SelectSingleNode("Margin");
            // The margin is read only when its element exists. A file without it keeps the current
            // margin.
            if (child != null)
            {
                CommonDataPersister.ReadMargin(child, data.Margin);
            }

            child = node.SelectSingleNode("GuideLines");
            if (child == null)
            {
                return;
            }

            XmlNodeList nodes = child.SelectNodes("GuideLine");
            if (nodes == null)
            {
                return;
            }

            // GuideLine children are matched by orientation name, not by their order. Horizontal
            // sets HorizontalLinePosition and Vertical sets VerticalLinePosition. Any other name
            // is ignored, and when two children share an orientation the later one wins. For
            // example, children Vertical 120, Horizontal 80, Vertical 50 give VerticalLinePosition
            // 50 and HorizontalLinePosition 80.
            foreach (XmlNode node2 in nodes)
            {
                LineOrientation orientation = NameTypeConverter.GetLineOrientationByName(
                    UtilXML.GetXMLAttrWithDefaultValue(node2, "Orientation", String.Empty));
                // A GuideLine without a Position attribute sets its line to 0.0.
                double value = UtilXML.GetXMLAttrWithDefaultValue(node2, "Position", 0.0);

                switch (orientation)
                {
                    case LineOrientation.Horizontal:
                        data.HorizontalLinePosition = value;
                        break;
                    case LineOrientation.Vertical:
                        data.VerticalLinePosition = value;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Reads only the GridGuideSettings child of nodeParent. Pairs with
        /// SaveGridGuideSettingsToParent.
        /// </summary>
        public static void ReadGridGuideSettingsFromParent(XmlNode nodeParent, GridGuideSettings data)
        {
            ReadGridGuideSettings(nodeParent.SelectSingleNode("GridGuideSettings"), data);
        }

        #endregion

        #region EditSettings

        /// <summary>
        /// Attribute names differ from the property names. RightClickToFinishCreation fills
        /// RightClickFinshCreation, AutoLinearDimensionWithDistance fills
        /// AutoLinearDimensionWithSpatialDistance, and AutoCreateLinearDimension fills
        /// AutoCreateDimensionLine. SaveEditSettings uses the same attribute names, so renaming a
        /// property must not change them.
        /// </summary>
        private static void ReadEditSettings(XmlNode node, EditSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            data.RightClickFinshCreation = UtilXML.GetXMLAttrWithDefaultValue(node, "RightClickToFinishCreation", false);
            data.AutoLinearDimensionWithSpatialDistance = UtilXML.GetXMLAttrWithDefaultValue(node, "AutoLinearDimensionWithDistance", false);
            data.AutoCreateDimensionLine = UtilXML.GetXMLAttrWithDefaultValue(node, "AutoCreateLinearDimension", false);
            data.ContinuousCreation = UtilXML.GetXMLAttrWithDefaultValue(node, "ContinuousCreation", false);
            // Of the edit flags read here, only MeasureAngularDimensionLessThan180 defaults to
            // true; the other four default to false.
            data.MeasureAngularDimensionLessThan180 = UtilXML.GetXMLAttrWithDefaultValue(node, "MeasureAngularDimensionLessThan180", true);

            // Highlight settings come from a nested HighlightSettings element, read by
            // PersistCommon.
            PersistCommon.ReadHighlightEditSettings(node.SelectSingleNode("HighlightSettings"), data.HighlightSettings);
        }

        /// <summary>
        /// Reads only the EditSettings child of nodeParent. Pairs with SaveEditSettingsToParent.
        /// </summary>
        public static void ReadEditSettingsFromParent(XmlNode nodeParent, EditSettings data)
        {
            ReadEditSettings(nodeParent.SelectSingleNode("EditSettings"), data);
        }
        #endregion

        #region MapSettings

        /// <summary>
        /// Map provider and map type are stored as names and resolved separately through
        /// NameTypeConverter. Each gets an empty name when its attribute is missing. The scale bar
        /// defaults to hidden and the zoom level to Constants.DefaultMapZoomLevel.
        /// </summary>
        private static void ReadMapSettings(XmlNode node, MapSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            String strValue = UtilXML.GetXMLAttrWithDefaultValue(node, "MapProvider", "");
            data.MapProvider = NameTypeConverter.GetMapProviderByName(strValue);

            String strMapType = UtilXML.GetXMLAttrWithDefaultValue(node, "MapType", "");
            data.MapType = NameTypeConverter.GetMapTypeByName(strMapType);

            data.ShowScalebar = UtilXML.GetXMLAttrWithDefaultValue(node, "ShowScalebar", false);

            data.ZoomLevel = UtilXML.GetXMLAttrWithDefaultValue(node, "ZoomLevel", Constants.DefaultMapZoomLevel);
        }

        /// <summary>
        /// Reads only the MapSettings child of nodeParent. Pairs with SaveMapSettingsToParent.
        /// </summary>
        public static void ReadMapSettingsFromParent(XmlNode nodeParent, MapSettings data)
        {
            ReadMapSettings(nodeParent.SelectSingleNode("MapSettings"), data);
        }
        #endregion

        #region ShapeAsPictureSettings

        /// <summary>
        /// Both background flags default to true. The background color uses the second color
        /// format, but the margin uses ReadMargin, the first margin format, unlike the print
        /// margins. SaveShapeAsPictureSettings mirrors both choices.
        /// </summary>
        private static void ReadShapeAsPictureSettings(XmlNode node, ShapeAsPictureSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            data.UseCanvasBackColor = UtilXML.GetXMLAttrWithDefaultValue(node, "UseCanvasBackColor", true);
            data.IsBackgroundTransparent = UtilXML.GetXMLAttrWithDefaultValue(node, "IsBackgroundTransparent", true);

            String strValue = UtilXML.GetXMLAttrWithDefaultValue(node, "DefaultImageType", "");
            data.DefaultImageType = NameTypeConverter.GetImageTypeByName(strValue);
            // A missing or unrecognized image type name leaves the converter's result as
            // ImageType.Unknown, and Bmp replaces it. After this reader runs on a present element,
            // DefaultImageType is never Unknown.
            if (data.DefaultImageType == ImageType.Unknown)
            {
                data.DefaultImageType = ImageType.Bmp;
            }

            CommonDataPersister.ReadSimpleColor2(node.SelectSingleNode("BackColor"), data.BackColor);
            CommonDataPersister.ReadMargin(node.SelectSingleNode("Margin"), data.Margin);
        }

        /// <summary>
        /// Reads only the ShapeAsPictureSettings child of nodeParent. Pairs with
        /// SaveShapeAsPictureSettingsToParent.
        /// </summary>
        public static void ReadShapeAsPictureSettingsFromParent(XmlNode nodeParent, ShapeAsPictureSettings data)
        {
            ReadShapeAsPictureSettings(nodeParent.SelectSingleNode("ShapeAsPictureSettings"), data);
        }
        #endregion

        #region ExportImageSettings

        /// <summary>
        /// The export folder defaults to empty and the file name appendix to "_New". The image type
        /// is resolved by name and then corrected below.
        /// </summary>
        private static void ReadExportImageSettings(XmlNode node, CommonExportImageSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            data.ExportFolder = UtilXML.GetXMLAttrWithDefaultValue(node, "ExportFolder", "");
            data.FileNameAppendix = UtilXML.GetXMLAttrWithDefaultValue(node, "FileNameAppendix", "_New");
            String strValue = UtilXML.GetXMLAttrWithDefaultValue(node, "ImageType", "");
            data.ImageType = NameTypeConverter.GetImageTypeByName(strValue);

            // Here, unlike ShapeAsPicture, the fallback is ImageType.FollowProjectFile.
            if (data.ImageType == ImageType.Unknown)
            {
                data.ImageType = ImageType.FollowProjectFile;
            }

            // JPEG quality and zoom factor use the defaults in Constants. The resize mode name has
            // no fallback here, so whatever the converter returns for an unknown or empty name is
            // kept.
            data.JpegQuality = UtilXML.GetXMLAttrWithDefaultValue(node, "JpegQuality", Constants.DefaultJpegQuality);

            strValue = UtilXML.GetXMLAttrWithDefaultValue(node, "ResizeMode", "");
            data.ResizeMode = NameTypeConverter.GetImageResizeModeByName(strValue);
            data.ImageZoomFactor = UtilXML.GetXMLAttrWithDefaultValue(node, "ImageZoomFactor", Constants.DefaultExportImageZoomFactor);
        }

        /// <summary>
        /// Reads only the CommonExportImageSettings child of nodeParent. Pairs with
        /// SaveExportImageSettingsToParent.
        /// </summary>
        public static void ReadExportImageSettingsFromParent(XmlNode nodeParent, CommonExportImageSettings data)
        {
            ReadExportImageSettings(nodeParent.SelectSingleNode("CommonExportImageSettings"), data);
        }

        #endregion

        #region ScreenCaptureSettings

        /// <summary>
        /// Reads the capture flags and destination from attributes, then the fixed region, delayed
        /// capture, file name format and global hotkeys from child elements. The pixel magnifier
        /// defaults to shown, and cursor capture, color inversion and watermark default to off.
        /// </summary>
        private static void ReadScreenCaptureSettings(XmlNode node, ScreenCaptureSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            // The DialogMinimizedTime property is stored under the shorter attribute name
            // MinimizedTime. SaveScreenCaptureSettings uses the same name.
            data.DialogMinimizedTime = UtilXML.GetXMLAttrWithDefaultValue(node, "MinimizedTime", Constants.DefaultDialogMinimizedTime);
            data.CaptureCursor = UtilXML.GetXMLAttrWithDefaultValue(node, "CaptureCursor", false);
            data.InvertColors = UtilXML.GetXMLAttrWithDefaultValue(node, "InvertColors", false);
            data.ApplyWatermark = UtilXML.GetXMLAttrWithDefaultValue(node, "ApplyWatermark", false);
            data.ShowPixelMagnifier = UtilXML.GetXMLAttrWithDefaultValue(node, "ShowPixelMagnifier", true);

            String strValue = UtilXML.GetXMLAttrWithDefaultValue(node, "ScreenCaptureDestination", "");
            data.DestinationType = NameTypeConverter.GetScreenCaptureDestinationTypeByName(strValue);
            data.FileFolder = UtilXML.GetXMLAttrWithDefaultValue(node, "FileFolder", "");

            ReadFixedRegion(node.SelectSingleNode("FixedRegion"), data.FixedRegion);
            ReadDelayedCapture(node.SelectSingleNode("DelayedCapture"), data.DelayedCapture);
            CommonDataPersister.ReadImageFileNameFormat(node.SelectSingleNode("ImageFileNameFormat"), data.ImageFileNameFormat);
            ReadScreenCaptureGlobalHotkeys(node.SelectSingleNode("GlobalHotkeys"), data.GlobalHotkeys);
        }

        /// <summary>
        /// Fixed-region width and height fall back to the Constants defaults when their attributes
        /// are missing.
        /// </summary>
        private static void ReadFixedRegion(XmlNode node, FixedRegionSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            data.Width = UtilXML.GetXMLAttrWithDefaultValue(node, "Width", Constants.DefaultFixedRegionWidth);
            data.Height = UtilXML.GetXMLAttrWithDefaultValue(node, "Height", Constants.DefaultFixedRegionHeight);
        }

        /// <summary>
        /// The delay in seconds defaults to Constants.DefaultDelayedCaptureInSeconds. The capture
        /// method is stored by name.
        /// </summary>
        private static void ReadDelayedCapture(XmlNode node, DelayedCaptureSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            data.DelayedSeconds = UtilXML.GetXMLAttrWithDefaultValue(node, "DelayedSeconds", Constants.DefaultDelayedCaptureInSeconds);
            // The default method is made by converting ScreenCaptureType.EntireScreen to its name
            // and back again. A missing attribute therefore ends up as EntireScreen, as long as
            // the converter's name mapping round-trips, and the name string is not hard-coded
            // here.
            String displayRegion = NameTypeConverter.GetScreenCaptureTypeName(ScreenCaptureType.EntireScreen);
            String strMethod = UtilXML.GetXMLAttrWithDefaultValue(node, "DelayedCaptureMethod", displayRegion);
            data.CaptureType = NameTypeConverter.GetScreenCaptureTypeByName(strMethod);
        }

        /// <summary>
        /// Once the GlobalHotkeys element exists, the hotkeys are cleared and rebuilt from
        /// GlobalHotkey children in document order.
        /// </summary>
        private static void ReadScreenCaptureGlobalHotkeys(XmlNode node, HotkeySettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            data.Clear();
            XmlNodeList nodes = node.SelectNodes("GlobalHotkey");
            if (nodes == null)
            {
                return;
            }

            foreach (XmlNode child in nodes)
            {
                GlobalHotkeyItem item = new GlobalHotkeyItem();

                String strType = UtilXML.GetXMLAttrWithDefaultValue(child, "Type", String.Empty);
                // An unrecognized Type name does not skip the item. It is still added, with
                // whatever GetGlobalHotkeyTypeByName returned.
                item.GlobalHotkeyType = NameTypeConverter.GetGlobalHotkeyTypeByName(strType);

                XmlNode child2 = child.SelectSingleNode("KeyData");
                if (child2 != null)
                {
                    // Key data is read only when a KeyData child exists. Otherwise the Hotkey
                    // object of the new item keeps its initial value.
                    // SaveScreenCaptureGlobalHotkeys writes a KeyData child for every item.
                    CommonDataPersister.ReadKeyData(child2, item.Hotkey);
                }

                data.AddItem(item);
            }
        }

        /// <summary>
        /// Reads only the ScreenCaptureSettings child of nodeParent. Pairs with
        /// SaveScreenCaptureSettingsToParent.
        /// </summary>
        public static void ReadScreenCaptureSettingsFromParent(XmlNode nodeParent, ScreenCaptureSettings data)
        {
            ReadScreenCaptureSettings(nodeParent.SelectSingleNode("ScreenCaptureSettings"), data);
        }

        #endregion

        #region ScreenOperationSettings

        /// <summary>
        /// Only the magnifier's pixel zoom size is stored. Its default comes from
        /// Constants.DefaultScreenMagnifierPixelSize.
        /// </summary>
        private static void ReadScreenOperationSettings(XmlNode node, ScreenOperationSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            data.PixelZoomSize = UtilXML.GetXMLAttrWithDefaultValue(node, "PixelZoomSize", Constants.DefaultScreenMagnifierPixelSize);
        }

        /// <summary>
        /// The element name here is ScreenOperations, not the property name, matching ReadXML and
        /// SaveScreenOperationSettingsToParent.
        /// </summary>
        public static void ReadScreenOperationSettingsFromParent(XmlNode nodeParent, ScreenOperationSettings data)
        {
            ReadScreenOperationSettings(nodeParent.SelectSingleNode("ScreenOperations"), data);
        }

        #endregion

        #region BatchWatermarkConversion

        /// <summary>
        /// Source and output formats go through two different converters,
        /// GetSourceImageFormatByName and GetOutputImageFormatByName. The save side must use the
        /// matching Name converters. Folders are stored as SourceImageFolder and OutputImageFolder
        /// and default to empty.
        /// </summary>
        private static void ReadBatchWatermarkSettings(XmlNode node, BatchWatermarkSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            String strValue = UtilXML.GetXMLAttrWithDefaultValue(node, "SourceImageFormat", String.Empty);
            data.SourceImageFormat = NameTypeConverter.GetSourceImageFormatByName(strValue);
            strValue = UtilXML.GetXMLAttrWithDefaultValue(node, "OutputImageFormat", String.Empty);
            data.OutputImageFormat = NameTypeConverter.GetOutputImageFormatByName(strValue);
            data.SourceFolder = UtilXML.GetXMLAttrWithDefaultValue(node, "SourceImageFolder", "");
            data.OutputFolder = UtilXML.GetXMLAttrWithDefaultValue(node, "OutputImageFolder", "");
        }

        /// <summary>
        /// Reads only the BatchWatermark child of nodeParent. Pairs with
        /// SaveBatchWatermarkSettingsToParent.
        /// </summary>
        public static void ReadBatchWatermarkSettingsFromParent(XmlNode nodeParent, BatchWatermarkSettings data)
        {
            ReadBatchWatermarkSettings(nodeParent.SelectSingleNode("BatchWatermark"), data);
        }

        #endregion

        #region BatchImageConversion

        /// <summary>
        /// Uses the same attribute names as the watermark section for folders and formats, but the
        /// output side fills DestinationFolder and DestinationImageFormat. The conversion options
        /// come from an Options child.
        /// </summary>
        private static void ReadBatchImageConversionSettings(XmlNode node, BatchImageConversionSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            data.SourceFolder = UtilXML.GetXMLAttrWithDefaultValue(node, "SourceImageFolder", "");
            String strValue = UtilXML.GetXMLAttrWithDefaultValue(node, "SourceImageFormat", String.Empty);
            data.SourceImageFormat = NameTypeConverter.GetSourceImageFormatByName(strValue);
            data.DestinationFolder = UtilXML.GetXMLAttrWithDefaultValue(node, "OutputImageFolder", "");
            strValue = UtilXML.GetXMLAttrWithDefaultValue(node, "OutputImageFormat", String.Empty);
            data.DestinationImageFormat = NameTypeConverter.GetOutputImageFormatByName(strValue);

            ReadBatchImageConversionOptions(node.SelectSingleNode("Options"), data.Options);
        }

        public static void ReadBatchImageConversionSettingsFromParent(XmlNode nodeParent, BatchImageConversionSettings data)
        {
            ReadBatchImageConversionSettings(nodeParent.SelectSingleNode("BatchImageConversion"), data);
        }

        /// <summary>
        /// Reads the conversion flags and file name prefix and appendix from the Options element,
        /// then the resize settings from its ImageResizeSettings child. Both flags default to off
        /// and both affixes to empty.
        /// </summary>
        private static void ReadBatchImageConversionOptions(XmlNode node, BatchImageConversionOptions data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            data.AutoOrientation = UtilXML.GetXMLAttrWithDefaultValue(node, "AutoOrientation", false);
            data.InvertColors = UtilXML.GetXMLAttrWithDefaultValue(node, "InvertColors", false);
            data.FileNamePrefix = UtilXML.GetXMLAttrWithDefaultValue(node, "FileNamePrefix", String.Empty);
            data.FileNameAppendix = UtilXML.GetXMLAttrWithDefaultValue(node, "FileNameAppendix", String.Empty);

            // Pixel sizes default to 0 and percentages to 100. Keep-aspect-ratio and
            // do-not-enlarge both default to true.
            XmlNode child = node.SelectSingleNode("ImageResizeSettings");
            String strValue = UtilXML.GetXMLAttrWithDefaultValue(child, "ResizeMode", "");
            data.ResizeSettings.ResizeType = NameTypeConverter.GetImageResizeModeByName(strValue);
            data.ResizeSettings.KeepAspectRatio = UtilXML.GetXMLAttrWithDefaultValue(child, "KeepAspectRatio", true);
            data.ResizeSettings.DoNotEnlarge = UtilXML.GetXMLAttrWithDefaultValue(child, "DoNotEnlarge", true);
            data.ResizeSettings.WidthPixels = UtilXML.GetXMLAttrWithDefaultValue(child, "WidthInPixels", 0);
            data.ResizeSettings.HeightPixels = UtilXML.GetXMLAttrWithDefaultValue(child, "HeightInPixels", 0);
            data.ResizeSettings.WidthPercentage = UtilXML.GetXMLAttrWithDefaultValue(child, "WidthInPercentage", 100);
            // The height percentage uses the attribute HeightPercentage, while the width uses
            // WidthInPercentage. SaveBatchImageConversionOptions writes the same two names, so any
            // rename must change both sides together.
            data.ResizeSettings.HeightPercentage = UtilXML.GetXMLAttrWithDefaultValue(child, "HeightPercentage", 100);
        }

        #endregion

        #region NewImageSettings

        /// <summary>
        /// Reads only the NewImageSettings child of nodeParent. Pairs with
        /// SaveNewImageSettingsToParent.
        /// </summary>
        public static void ReadNewImageSettingsFromParent(XmlNode nodeParent, NewImageSettings data)
        {
            ReadNewImageSettings(nodeParent.SelectSingleNode("NewImageSettings"), data);
        }

        /// <summary>
        /// Width and height default from Constants and the default folder to empty. The background
        /// color uses ReadSimpleColor, the first color format, paired with SaveSimpleColor. The
        /// advanced page-size settings come from an AdvancedSettings child.
        /// </summary>
        private static void ReadNewImageSettings(XmlNode node, NewImageSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            data.ImageWidth = UtilXML.GetXMLAttrWithDefaultValue(node, "ImageWidth", Constants.DefaultNewImageWidth);
            data.ImageHeight = UtilXML.GetXMLAttrWithDefaultValue(node, "ImageHeight", Constants.DefaultNewImageHeight);
            data.DefaultFolder = UtilXML.GetXMLAttrWithDefaultValue(node, "DefaultFolder", "");
            CommonDataPersister.ReadSimpleColor(node.SelectSingleNode("BackColor"), data.BackgroundColor);
            CommonDataPersister.ReadImageFileNameFormat(node.SelectSingleNode("ImageFileNameFormat"), data.FileNameFormat);
            ReadAdvancedImageSizeSettings(node.SelectSingleNode("AdvancedSettings"), data.AdvancedSizeSettings);
        }

        /// <summary>
        /// The page size name is kept as plain text. The page unit is mapped with the same
        /// display-unit converter the ruler uses, and DPI defaults to Constants.DefaultDPI.
        /// </summary>
        private static void ReadAdvancedImageSizeSettings(XmlNode node, AdvancedImageSizeSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            data.PageSizeName = UtilXML.GetXMLAttrWithDefaultValue(node, "PageSizeName", string.Empty);
            String name = UtilXML.GetXMLAttrWithDefaultValue(node, "PageUnit", string.Empty);
            data.PageUnit = NameTypeConverter.GetDisplayUnitByName(name);
            data.DPI = UtilXML.GetXMLAttrWithDefaultValue(node, "DPI", Constants.DefaultDPI);
            // Width and Height are read as doubles, with defaults 640 and 480, matching the
            // double values written on save.
            data.WidthInPageUnit = UtilXML.GetXMLAttrWithDefaultValue(node, "Width", 640.0);
            data.HeightInPageUnit = UtilXML.GetXMLAttrWithDefaultValue(node, "Height", 480.0);
        }

        #endregion

        #region Shortcuts

        /// <summary>
        /// Once the Shortcuts element exists, the shortcut table is rebuilt from Shortcut children
        /// in document order.
        /// </summary>
        private static void ReadShortcuts(XmlNode node, ShortcutSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            data.Clear();

            XmlNodeList nodes = node.SelectNodes("Shortcut");
            if (nodes == null)
            {
                return;
            }

            foreach (XmlNode child in nodes)
            {
                String name = UtilXML.GetXMLAttrWithDefaultValue(child, "Name", "");
                // The key text is parsed by ShortcutKeyHelper.ParseShortcutKey, the reverse of
                // GetShortcutKeyString used in SaveShortcuts. A missing Key gives the parser an
                // empty string. The name and parsed key go to AddItem unchecked, so
                // ShortcutSettings decides how duplicate or empty names are handled.
                Keys key = ShortcutKeyHelper.ParseShortcutKey(UtilXML.GetXMLAttrWithDefaultValue(child, "Key", ""));

                data.AddItem(name, key);
            }
        }

        /// <summary>
        /// Reads only the Shortcuts child of nodeParent. Pairs with SaveShortcutsToParent.
        /// </summary>
        public static void ReadShortcutsFromParent(XmlNode nodeParent, ShortcutSettings data)
        {
            ReadShortcuts(nodeParent.SelectSingleNode("Shortcuts"), data);
        }

        #endregion

        #region KnowAboutDialogs

        /// <summary>
        /// Rebuilds the names of message boxes stored under KnowAboutMsgBoxes from Item children,
        /// skipping entries with an empty Name.
        /// </summary>
        private static void ReadKnowAboutDialogs(XmlNode node, StringItemList data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            XmlNodeList nodes = node.SelectNodes("Item");
            if (nodes == null)
            {
                return;
            }

            // Unlike the other list readers in this class, the list is cleared only after
            // SelectNodes returns a node list. If that query yields null, the current entries are
            // kept.
            data.Clear();

            foreach (XmlNode child in nodes)
            {
                String name = UtilXML.GetXMLAttrWithDefaultValue(child, "Name", "");

                if (!string.IsNullOrEmpty(name))
                {
                    data.AddItem(name);
                }
            }
        }

        /// <summary>
        /// The element name is KnowAboutMsgBoxes, not the property name, matching ReadXML and
        /// SaveKnowAboutDialogsToParent.
        /// </summary>
        public static void ReadKnowAboutDialogsFromParent(XmlNode nodeParent, StringItemList data)
        {
            ReadKnowAboutDialogs(nodeParent.SelectSingleNode("KnowAboutMsgBoxes"), data);
        }

        #endregion

        #region ImportExportSettings

        /// <summary>
        /// A single flag; opening the folder after export defaults to off.
        /// </summary>
        private static void ReadImportExportSettings(XmlNode node, ImportExportSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            data.OpenFolderAfterExporting = UtilXML.GetXMLAttrWithDefaultValue(node, "OpenFolderAfterExport", false);
        }

        public static void ReadImportExportSettingsFromParent(XmlNode nodeParent, ImportExportSettings data)
        {
            ReadImportExportSettings(nodeParent.SelectSingleNode("ImportExportSettings"), data);
        }

        #endregion

        #region ExternalAppSettings

        /// <summary>
        /// Once the ExternalAppSettings element exists, the external app list is rebuilt from
        /// ExternalApp children in document order.
        /// </summary>
        private static void ReadExternalAppSettings(XmlNode node, ExternalAppSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            data.Clear();

            XmlNodeList nodes = node.SelectNodes("ExternalApp");
            if (nodes == null)
            {
                return;
            }

            foreach (XmlNode child in nodes)
            {
                String name = UtilXML.GetXMLAttrWithDefaultValue(child, "Name", "");
                String fileName = UtilXML.GetXMLAttrWithDefaultValue(child, "File", "");
                String parameter = UtilXML.GetXMLAttrWithDefaultValue(child, "Parameters", "");

                // Name, program file and parameter string all default to empty. An entry is added
                // even when they are empty, because nothing filters it here.
                data.AddItem(name, fileName, parameter);
            }
        }

        public static void ReadExternalAppSettingsFromParent(XmlNode nodeParent, ExternalAppSettings data)
        {
            ReadExternalAppSettings(nodeParent.SelectSingleNode("ExternalAppSettings"), data);
        }

        #endregion

        #region GeneralSettings

        /// <summary>
        /// Distance, area and angle precisions default to 3, 3 and 2. Zooming around the mouse
        /// position defaults to off.
        /// </summary>
        private static void ReadGeneralSettings(XmlNode node, GeneralSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            data.DistancePrecision = UtilXML.GetXMLAttrWithDefaultValue(node, "DistancePrecision", 3);
            data.AreaPrecision = UtilXML.GetXMLAttrWithDefaultValue(node, "AreaPrecision", 3);
            data.AnglePrecision = UtilXML.GetXMLAttrWithDefaultValue(node, "AnglePrecision", 2);
            data.ZoomAroundMousePosition = UtilXML.GetXMLAttrWithDefaultValue(node, "ZoomAroundMousePosition", false);
        }

        public static void ReadGeneralSettingsFromParent(XmlNode nodeParent, GeneralSettings data)
        {
            ReadGeneralSettings(nodeParent.SelectSingleNode("GeneralSettings"), data);
        }
        #endregion

        #region OfficeSettings

        /// <summary>
        /// Reads the four per-application sub-sections. Each sub-reader returns early when its
        /// element is missing, so one absent application keeps its settings while the others are
        /// updated.
        /// </summary>
        private static void ReadOfficeSettings(XmlNode node, MSOfficeSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            ReadOfficeWordSettings(node.SelectSingleNode("Word"), data.WordSettings);
            ReadOfficePowerPointSettings(node.SelectSingleNode("PowerPoint"), data.PowerPointSettings);
            ReadOfficeExcelSettings(node.SelectSingleNode("Excel"), data.ExcelSettings);
            ReadOfficeOutlookSettings(node.SelectSingleNode("Outlook"), data.OutlookSettings);
        }

        /// <summary>
        /// Word, PowerPoint and Excel share AlwaysCreateNew, IncludeText and ImageText, with
        /// defaults false, false and the text &lt;%ImageName%&gt;. Word also stores a page
        /// orientation by name, which an empty name resolves through the converter.
        /// </summary>
        private static void ReadOfficeWordSettings(XmlNode node, MSWordSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            data.AlwaysCreateNew = UtilXML.GetXMLAttrWithDefaultValue(node, "AlwaysCreateNew", false);
            data.IncludeText = UtilXML.GetXMLAttrWithDefaultValue(node, "IncludeText", false);
            data.ImageText = UtilXML.GetXMLAttrWithDefaultValue(node, "ImageText", "<%ImageName%>");
            String value = UtilXML.GetXMLAttrWithDefaultValue(node, "PageOrientation", String.Empty);
            data.PageOrientation = NameTypeConverter.GetPageOrientationByName(value);

        }
        /// <summary>
        /// Same shared fields as Word, plus NewSlide, which defaults to false.
        /// </summary>
        private static void ReadOfficePowerPointSettings(XmlNode node, MSPowerPointSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            data.AlwaysCreateNew = UtilXML.GetXMLAttrWithDefaultValue(node, "AlwaysCreateNew", false);
            data.IncludeText = UtilXML.GetXMLAttrWithDefaultValue(node, "IncludeText", false);
            data.ImageText = UtilXML.GetXMLAttrWithDefaultValue(node, "ImageText", "<%ImageName%>");
            data.NewSlide = UtilXML.GetXMLAttrWithDefaultValue(node, "NewSlide", false);
        }

        /// <summary>
        /// Same shared fields as Word, plus NewSheet, which defaults to false.
        /// </summary>
        private static void ReadOfficeExcelSettings(XmlNode node, MSExcelSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            data.AlwaysCreateNew = UtilXML.GetXMLAttrWithDefaultValue(node, "AlwaysCreateNew", false);
            data.IncludeText = UtilXML.GetXMLAttrWithDefaultValue(node, "IncludeText", false);
            data.ImageText = UtilXML.GetXMLAttrWithDefaultValue(node, "ImageText", "<%ImageName%>");
            data.NewSheet = UtilXML.GetXMLAttrWithDefaultValue(node, "NewSheet", false);
        }

        /// <summary>
        /// Unlike the other three applications, AlwaysCreateNew defaults to true here. Recipient,
        /// copy and subject default to empty. AutoSend is stored under the attribute EmailAutoSend
        /// and defaults to false.
        /// </summary>
        private static void ReadOfficeOutlookSettings(XmlNode node, MSOutlookSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            data.AlwaysCreateNew = UtilXML.GetXMLAttrWithDefaultValue(node, "AlwaysCreateNew", true);
            data.EmailTo = UtilXML.GetXMLAttrWithDefaultValue(node, "EmailTo", String.Empty);
            data.EmailCC = UtilXML.GetXMLAttrWithDefaultValue(node, "EmailCC", String.Empty);
            data.EmailSubject = UtilXML.GetXMLAttrWithDefaultValue(node, "EmailSubject", String.Empty);
            data.AutoSend = UtilXML.GetXMLAttrWithDefaultValue(node, "EmailAutoSend", false);
        }

        /// <summary>
        /// Reads only the OfficeSettings child of nodeParent. Pairs with
        /// SaveOfficeSettingsToParent.
        /// </summary>
        public static void ReadOfficeSettingsFromParent(XmlNode nodeParent, MSOfficeSettings data)
        {
            ReadOfficeSettings(nodeParent.SelectSingleNode("OfficeSettings"), data);
        }

        #endregion

        #region NumberStamp
        /// <summary>
        /// Order matters here. Size and IsSizeLinked are read before CheckLinkedSize runs. The
        /// shape type is read before deciding whether to read a CustomShape element.
        /// StampHelper.CheckStampShape runs last, so it sees the shape type, any custom shape and
        /// the shape properties. The start number defaults to 1, the size to 36.0 by 36.0 and the
        /// rotation to 0.0.
        /// </summary>
        private static void ReadNumberStamp(XmlNode node, NumberStampSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            data.StartNumber = UtilXML.GetXMLAttrWithDefaultValue(node, "StartNumber", 1);
            data.Width = UtilXML.GetXMLAttrWithDefaultValue(node, "Width", 36.0);
            data.Height = UtilXML.GetXMLAttrWithDefaultValue(node, "Height", 36.0);
            data.IsSizeLinked = UtilXML.GetXMLAttrWithDefaultValue(node, "IsSizeLinked", false);
            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(node, "Rotation", 0.0);
            String strValue = UtilXML.GetXMLAttrWithDefaultValue(node, "ShapeType", String.Empty);
            data.ShapeType = NameTypeConverter.GetStampShapeByName(strValue);
            //make sure lined size is valid
            data.CheckLinkedSize();

            // The second-level numbering section is the one part the letter stamp does not have.
            ReadSecondLevelNumberSettings(node.SelectSingleNode("SecondLevelNumberSettings"), data.SecondLevelNumberSettings);
            // A CustomShape element is used only when the shape type is Custom, matching
            // SaveNumberStamp, which writes it only in that case. If the type is Custom but the
            // element is missing, ReadShape receives null and its result replaces Shape.
            if (data.ShapeType == StampShapeType.Custom)
            {
                XmlNode child = node.SelectSingleNode("CustomShape");
                data.Shape = ShapePersister.ReadShape(child);
            }

            PersistCommon.ReadShapeProperties(node.SelectSingleNode("ShapeProperties"), data.ShapeProperties);

            //make sure custom shape is set
            StampHelper.CheckStampShape(data);
        }

        /// <summary>
        /// Reads only the NumberStamp child of nodeParent. Pairs with SaveNumberStampToParent.
        /// </summary>
        public static void ReadNumberStampFromParent(XmlNode nodeParent, NumberStampSettings data)
        {
            ReadNumberStamp(nodeParent.SelectSingleNode("NumberStamp"), data);
        }

        /// <summary>
        /// Second-level numbering defaults to off, counting from 1 to 9, with '.' as the separator.
        /// </summary>
        private static void ReadSecondLevelNumberSettings(XmlNode node, SecondLevelNumberSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            data.UseSecondLevelNumber = UtilXML.GetXMLAttrWithDefaultValue(node, "UseSecondLevelNumber", false);
            data.StartNumber = UtilXML.GetXMLAttrWithDefaultValue(node, "StartNumber", 1);
            data.EndNumber = UtilXML.GetXMLAttrWithDefaultValue(node, "EndNumber", 9);
            // The separator is read with the char-specific helper and pairs with
            // SaveXMLAttrValueChar. The attribute is spelled SeparatorSymbol while the property is
            // SeperatorSymbol, and only the attribute name matters for the file.
            data.SeperatorSymbol = UtilXML.GetXMLAttrWithDefaultValueChar(node, "SeparatorSymbol", '.');
        }
        #endregion

        #region LetterStamp
        /// <summary>
        /// Same order of steps as ReadNumberStamp: size and link, then CheckLinkedSize, then the
        /// custom shape only for Custom, then shape properties, then CheckStampShape. There is no
        /// second-level section.
        /// </summary>
        private static void ReadLetterStamp(XmlNode node, LetterStampSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            // Start and end letters are stored as integer character codes and cast to char. The
            // defaults 65 and 90 become 'A' and 'Z', so with no attributes the range runs from A
            // to Z. SaveLetterStamp writes them back with an (int) cast.
            data.StartChar = (char)UtilXML.GetXMLAttrWithDefaultValue(node, "StartChar", 65);
            data.EndChar = (char)UtilXML.GetXMLAttrWithDefaultValue(node, "EndChar", 90);
            data.Width = UtilXML.GetXMLAttrWithDefaultValue(node, "Width", 36.0);
            data.Height = UtilXML.GetXMLAttrWithDefaultValue(node, "Height", 36.0);
            data.IsSizeLinked = UtilXML.GetXMLAttrWithDefaultValue(node, "IsSizeLinked", false);
            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(node, "Rotation", 0.0);
            String str = UtilXML.GetXMLAttrWithDefaultValue(node, "ShapeType", String.Empty);
            data.ShapeType = NameTypeConverter.GetStampShapeByName(str);
            //make sure lined size is valid
            data.CheckLinkedSize();

            if (data.ShapeType == StampShapeType.Custom)
            {
                XmlNode child = node.SelectSingleNode("CustomShape");
                data.Shape = ShapePersister.ReadShape(child);
            }

            PersistCommon.ReadShapeProperties(node.SelectSingleNode("ShapeProperties"), data.ShapeProperties);

            //make sure custom shape is set
            StampHelper.CheckStampShape(data);
        }

        /// <summary>
        /// Reads only the LetterStamp child of nodeParent. Pairs with SaveLetterStampToParent.
        /// </summary>
        public static void ReadLetterStampFromParent(XmlNode nodeParent, LetterStampSettings data)
        {
            ReadLetterStamp(nodeParent.SelectSingleNode("LetterStamp"), data);
        }
        #endregion

        #region UnitSettings
        /// <summary>
        /// Reads only the UnitSettings child of nodeParent. Pairs with SaveUnitSettingsToParent.
        /// </summary>
        public static void ReadUnitSettingsFromParent(XmlNode nodeParent, UnitSettings data)
        {
            ReadUnitSettings(nodeParent.SelectSingleNode("UnitSettings"), data);
        }

        /// <summary>
        /// Unit settings currently hold only the length units, which sit in a nested
        /// LengthUnitSettings element.
        /// </summary>
        private static void ReadUnitSettings(XmlNode node, UnitSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            ReadLengthUnitSettings(node.SelectSingleNode("LengthUnitSettings"), data.LengthUnits);
        }

        /// <summary>
        /// The default unit type is mapped by name. Metric and imperial lists share ReadLengthUnits
        /// and differ only in element name, so each is kept or replaced on its own depending on
        /// whether its element exists.
        /// </summary>
        private static void ReadLengthUnitSettings(XmlNode node, LengthUnitSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            String strValue = UtilXML.GetXMLAttrWithDefaultValue(node, "DefaultUnitType", String.Empty);
            data.DefaultUnitType = NameTypeConverter.GetLengthUnitTypeByName(strValue);

            ReadLengthUnits(node.SelectSingleNode("MetricUnits"), data.MetricUnits);
            ReadLengthUnits(node.SelectSingleNode("ImperialUnits"), data.ImperialUnits);
        }

        /// <summary>
        /// Rebuilds one family of length units from LengthUnit children, in document order.
        /// </summary>
        private static void ReadLengthUnits(XmlNode node, LengthUnits data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            // DefaultUnit is a plain string, read before the list is cleared and refilled. It is
            // not checked against the IDs read afterwards.
            data.DefaultUnit = UtilXML.GetXMLAttrWithDefaultValue(node, "DefaultUnit", String.Empty);
            data.Clear();

            XmlNodeList nodes = node.SelectNodes("LengthUnit");
            if (nodes == null)
            {
                return;
            }

            foreach (XmlNode child in nodes)
            {
                LengthUnit unit = new LengthUnit();
                // Each child gets a fresh LengthUnit object, so no read value is shared with the
                // units that were just cleared.
                ReadLengthUnit(child, unit);
                data.AddItem(unit);
            }
        }

        /// <summary>
        /// Every text field defaults to empty, IsSystemUnit to false and Multiplier to 1.0. The
        /// attribute is spelled PluraName, the same as in SaveLengthUnit; changing it on only one
        /// side would lose plural names on the next load.
        /// </summary>
        private static void ReadLengthUnit(XmlNode node, LengthUnit data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            data.ID = UtilXML.GetXMLAttrWithDefaultValue(node, "ID", String.Empty);
            data.Symbol = UtilXML.GetXMLAttrWithDefaultValue(node, "Symbol", String.Empty);
            data.FullName = UtilXML.GetXMLAttrWithDefaultValue(node, "FullName", String.Empty);
            data.PluraName = UtilXML.GetXMLAttrWithDefaultValue(node, "PluraName", String.Empty);
            data.AreaSymbol = UtilXML.GetXMLAttrWithDefaultValue(node, "AreaSymbol", String.Empty);
            data.IsSystemUnit = UtilXML.GetXMLAttrWithDefaultValue(node, "IsSystemUnit", false);
            data.Multiplier = UtilXML.GetXMLAttrWithDefaultValue(node, "Multiplier", 1.0);
        }
        #endregion

        #region PageSizes

        /// <summary>
        /// Once the PageSizes element exists, the list is rebuilt from PageSize children. Width and
        /// height are doubles defaulting to 1.0 each, so an entry with missing dimensions becomes a
        /// 1 by 1 page rather than being skipped. Names may repeat, because AddItem is called
        /// without checks here.
        /// </summary>
        private static void ReadPageSizes(XmlNode node, PageSizes data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }
            data.Clear();

            XmlNodeList nodes = node.SelectNodes("PageSize");
            if (nodes == null)
            {
                return;
            }

            foreach (XmlNode child in nodes)
            {
                PageSize pz = new PageSize();
                pz.Name = UtilXML.GetXMLAttrWithDefaultValue(child, "Name", string.Empty);
                pz.Width = UtilXML.GetXMLAttrWithDefaultValue(child, "Width", 1.0);
                pz.Height = UtilXML.GetXMLAttrWithDefaultValue(child, "Height", 1.0);
                data.AddItem(pz);
            }
        }

        /// <summary>
        /// Reads only the PageSizes child of nodeParent. Pairs with SavePageSizesToParent.
        /// </summary>
        public static void ReadPageSizesFromParent(XmlNode nodeParent, PageSizes data)
        {
            ReadPageSizes(nodeParent.SelectSingleNode("PageSizes"), data);
        }
        #endregion

        #region DisplaySizes

        /// <summary>
        /// Same layout as the page sizes, but with integer dimensions defaulting to 1 by 1. Entries
        /// are added in document order without filtering.
        /// </summary>
        private static void ReadDisplaySizes(XmlNode node, DisplaySizes data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }
            data.Clear();

            XmlNodeList nodes = node.SelectNodes("DisplaySize");
            if (nodes == null)
            {
                return;
            }

            foreach (XmlNode child in nodes)
            {
                DisplaySize dz = new DisplaySize();
                dz.Name = UtilXML.GetXMLAttrWithDefaultValue(child, "Name", string.Empty);
                dz.Width = UtilXML.GetXMLAttrWithDefaultValue(child, "Width", 1);
                dz.Height = UtilXML.GetXMLAttrWithDefaultValue(child, "Height", 1);
                data.AddItem(dz);
            }
        }

        /// <summary>
        /// Reads only the DisplaySizes child of nodeParent. Pairs with SaveDisplaySizesToParent.
        /// </summary>
        public static void ReadDisplaySizesFromParent(XmlNode nodeParent, DisplaySizes data)
        {
            ReadDisplaySizes(nodeParent.SelectSingleNode("DisplaySizes"), data);
        }
        #endregion

        #region SplitShapeSettings

        /// <summary>
        /// The split direction reuses the line orientation names that the guide lines use, and the
        /// split result has its own converter. The jagged line details come from a JaggedLine child
        /// read by PersistCommon.
        /// </summary>
        private static void ReadSplitShapeSettings(XmlNode node, SplitShapeSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            String name = UtilXML.GetXMLAttrWithDefaultValue(node, "SplitDirection", string.Empty);
            data.SplitDirection = NameTypeConverter.GetLineOrientationByName(name);

            name = UtilXML.GetXMLAttrWithDefaultValue(node, "SplitResult", string.Empty);
            data.SplitResult = NameTypeConverter.GetSplitResultByName(name);
            PersistCommon.ReadJaggedLineData(node.SelectSingleNode("JaggedLine"), data.JaggedLine);
        }

        /// <summary>
        /// Reads only the SplitShapeSettings child of nodeParent. Pairs with
        /// SaveSplitShapeSettingsToParent.
        /// </summary>
        public static void ReadSplitShapeSettingsFromParent(XmlNode nodeParent, SplitShapeSettings data)
        {
            ReadSplitShapeSettings(nodeParent.SelectSingleNode("SplitShapeSettings"), data);
        }

        #endregion

        #region TextLists

        /// <summary>
        /// Reads the default list IDs and numeral system, then rebuilds the custom bulleted and
        /// numbered lists. Both custom lists are cleared even when their element is missing.
        /// Bullets and Numbers are each optional, and a missing one leaves its list empty instead
        /// of keeping the earlier entries.
        /// </summary>
        private static void ReadTextLists(XmlNode node, TextLists data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            // Default bullet and number IDs are Guids and fall back to Guid.Empty when their
            // attributes are missing.
            data.DefaultBulletID = UtilXML.GetXMLAttrWithDefaultValue(node, "DefaultBulletID", Guid.Empty);
            data.DefaultNumberID = UtilXML.GetXMLAttrWithDefaultValue(node, "DefaultNumberID", Guid.Empty);

            String strValue = UtilXML.GetXMLAttrWithDefaultValue(node, "DefaultNumeralSystem", string.Empty);
            // The numeral system name fills SymbolCharCodeDisplayFormat. SaveTextLists uses
            // NameTypeConverter.GetNumeralSystem for the reverse mapping.
            data.SymbolCharCodeDisplayFormat = NameTypeConverter.GetNumeralSystemByName(strValue);

            // Custom Bullets
            data.CustomBulletedLists.Clear();

            XmlNode nodeBullets = node.SelectSingleNode("Bullets");
            if (nodeBullets != null)
            {
                // Each BulletedListSettings child becomes a new object, filled by
                // CommonDataPersister and added through AddCustomBulletedList in document order.
                foreach (XmlNode child in nodeBullets.SelectNodes("BulletedListSettings"))
                {
                    BulletedListSettings bullets = new BulletedListSettings();
                    CommonDataPersister.ReadBulletedListSettings(child, bullets);
                    data.AddCustomBulletedList(bullets);
                }
            }

            // Custom Numbers
            data.CustomNumberedLists.Clear();

            XmlNode nodeNumbers = node.SelectSingleNode("Numbers");
            if (nodeNumbers == null)
            {
                return;
            }

            // Numbered lists follow the same pattern, with NumberedListSettings children and
            // AddCustomNumberedList.
            foreach (XmlNode child in nodeNumbers.SelectNodes("NumberedListSettings"))
            {
                NumberedListSettings numbers = new NumberedListSettings();
                CommonDataPersister.ReadNumberedListSettings(child, numbers);
                data.AddCustomNumberedList(numbers);
            }
        }

        /// <summary>
        /// The element name is TextList, singular, matching ReadXML and SaveTextListsToParent.
        /// </summary>
        public static void ReadTextListsFromParent(XmlNode nodeParent, TextLists data)
        {
            ReadTextLists(nodeParent.SelectSingleNode("TextList"), data);
        }

        #endregion

        #region TextSearch

        /// <summary>
        /// The recent search folder defaults to empty. Both history queues are cleared whether or
        /// not their elements exist, then refilled from the Item children of TextSearchHistory and
        /// TextReplaceHistory.
        /// </summary>
        private static void ReadTextSearch(XmlNode node, TextSearchSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            data.RecentSearchFolder = UtilXML.GetXMLAttrWithDefaultValue(node, "RecentSearchFolder", string.Empty);

            data.SearchHistoryItems.Clear();
            XmlNode nodeSearch = node.SelectSingleNode("TextSearchHistory");
            if (nodeSearch != null)
            {
                ReadHistoryItems(nodeSearch.SelectNodes("Item"), data.SearchHistoryItems);
            }

            data.ReplaceHistoryItems.Clear();
            XmlNode nodeReplace = node.SelectSingleNode("TextReplaceHistory");
            if (nodeReplace != null)
            {
                ReadHistoryItems(nodeReplace.SelectNodes("Item"), data.ReplaceHistoryItems);
            }
        }

        /// <summary>
        /// Shared by the search and replace histories. Items are enqueued in document order, so the
        /// file order becomes the queue order.
        /// </summary>
        private static void ReadHistoryItems(XmlNodeList nodes, FixedSizedQueue<string> data)
        {
            if ((nodes == null) || (data == null))
            {
                return;
            }

            foreach (XmlNode child in nodes)
            {
                // Each entry is the text of an Item element, matching SaveText on save. Empty
                // texts are skipped, so an empty string written by SaveTextSearch does not come
                // back. Any limit on how many entries are kept is applied by
                // FixedSizedQueue.EnqueItem.
                String strText = UtilXML.GetNodeText(child);
                if (!string.IsNullOrEmpty(strText))
                {
                    data.EnqueItem(strText);
                }
            }
        }

        public static void ReadTextSearchFromParent(XmlNode nodeParent, TextSearchSettings data)
        {
            ReadTextSearch(nodeParent.SelectSingleNode("TextSearchSettings"), data);
        }

        #endregion

        #endregion

        #region Save data

        /// <summary>
        /// Public, so a caller can serialize the settings under a node of its own. This method
        /// takes no lock itself; only SaveSettingsToFile wraps it in SyncObject. Sections are
        /// appended in the same order ReadXML reads them, but reading finds sections by name, so
        /// the order does not affect loading.
        /// </summary>
        public static void SaveXML(XmlNode nodeSettings, AppSettings data)
        {
            SaveLayout(UtilXML.AppendChildNode(nodeSettings, "Layout"), data.Layout);
            SaveRecentFiles(UtilXML.AppendChildNode(nodeSettings, "RecentFiles"), data.RecentFiles);
            SaveRecentFonts(UtilXML.AppendChildNode(nodeSettings, "RecentFonts"), data.RecentFonts);
            SaveLogSettings(UtilXML.AppendChildNode(nodeSettings, "LogSettings"), data.LogSettings);
            SaveDrawingSettings(UtilXML.AppendChildNode(nodeSettings, "DrawingSettings"), data.DrawingSettings);
            SavePrintSettings(UtilXML.AppendChildNode(nodeSettings, "PrintSettings"), data.PrintSettings);
            SaveGradientItems(UtilXML.AppendChildNode(nodeSettings, "GradientItems"), data.GradientItems);
            SaveLineDashItems(UtilXML.AppendChildNode(nodeSettings, "LineDashItems"), data.CustomLineDashItems);
            SaveSpecialCharSymbols(UtilXML.AppendChildNode(nodeSettings, "SpecialCharSymbols"), data.SpecialCharSymbols);
            SaveGridGuideSettings(UtilXML.AppendChildNode(nodeSettings, "GridGuideSettings"), data.GridGuideSettings);
            SaveEditSettings(UtilXML.AppendChildNode(nodeSettings, "EditSettings"), data.EditSettings);
            SaveMapSettings(UtilXML.AppendChildNode(nodeSettings, "MapSettings"), data.MapSettings);
            SaveShapeAsPictureSettings(UtilXML.AppendChildNode(nodeSettings, "ShapeAsPictureSettings"), data.ShapeAsPictureSettings);
            SaveExportImageSettings(UtilXML.AppendChildNode(nodeSettings, "CommonExportImageSettings"), data.CommonExportImageSettings);
            SaveScreenCaptureSettings(UtilXML.AppendChildNode(nodeSettings, "ScreenCaptureSettings"), data.ScreenCaptureSettings);
            SaveScreenOperationSettings(UtilXML.AppendChildNode(nodeSettings, "ScreenOperations"), data.ScreenOperationSettings);
            SaveBatchWatermarkSettings(UtilXML.AppendChildNode(nodeSettings, "BatchWatermark"), data.BatchWatermarkSettings);
            SaveBatchImageConversionSettings(UtilXML.AppendChildNode(nodeSettings, "BatchImageConversion"), data.BatchImageConversionSettings);
            SaveNewImageSettings(UtilXML.AppendChildNode(nodeSettings, "NewImageSettings"), data.NewImageSettings);
            SaveShortcuts(UtilXML.AppendChildNode(nodeSettings, "Shortcuts"), data.ShortcutSettings);
            SaveKnowAboutDialogs(UtilXML.AppendChildNode(nodeSettings, "KnowAboutMsgBoxes"), data.KnowAboutDialogs);
            SaveNumberStamp(UtilXML.AppendChildNode(nodeSettings, "NumberStamp"), data.NumberStampSettings);
            SaveLetterStamp(UtilXML.AppendChildNode(nodeSettings, "LetterStamp"), data.LetterStampSettings);
            SaveImportExportSettings(UtilXML.AppendChildNode(nodeSettings, "ImportExportSettings"), data.ImportExportSettings);
            SaveExternalAppSettings(UtilXML.AppendChildNode(nodeSettings, "ExternalAppSettings"), data.ExternalAppSettings);
            SaveGeneralSettings(UtilXML.AppendChildNode(nodeSettings, "GeneralSettings"), data.GeneralSettings);
            SaveOfficeSettings(UtilXML.AppendChildNode(nodeSettings, "OfficeSettings"), data.OfficeSettings);
            SaveUnitSettings(UtilXML.AppendChildNode(nodeSettings, "UnitSettings"), data.UnitSettings);
            SavePageSizes(UtilXML.AppendChildNode(nodeSettings, "PageSizes"), data.PageSizes);
            SaveDisplaySizes(UtilXML.AppendChildNode(nodeSettings, "DisplaySizes"), data.DisplaySizes);
            SaveSplitShapeSettings(UtilXML.AppendChildNode(nodeSettings, "SplitShapeSettings"), data.SplitShapeSettings);
            // Grid overlay, preferred shadow and color replacement are written by other persister
            // classes, under the same element names ReadXML looks up.
            CommonDocDataPersister.SaveGridOverlay(UtilXML.AppendChildNode(nodeSettings, "GridOverlay"), data.DefaultGridOverlay);
            SaveTextLists(UtilXML.AppendChildNode(nodeSettings, "TextList"), data.TextLists);
            SaveTextSearch(UtilXML.AppendChildNode(nodeSettings, "TextSearchSettings"), data.TextSearchSettings);
            ShapeSettingsPersister.SaveShadow(UtilXML.AppendChildNode(nodeSettings, "PreferredShadowSettings"), data.PreferredShadow);
            CommonDataPersister.SaveColorReplacementSettings(UtilXML.AppendChildNode(nodeSettings, "ColorReplacementSettings"), data.ColorReplacementSettings);
        }

        #region Layout

        /// <summary>
        /// Appends a Layout child to nodeParent and writes the layout into it. Pairs with
        /// ReadLayoutFromParent.
        /// </summary>
        public static void SaveLayoutToParent(XmlNode nodeParent, Layout layout)
        {
            SaveLayout(UtilXML.AppendChildNode(nodeParent, "Layout"), layout);
        }

        /// <summary>
        /// Writes the culture code as an attribute and appends one child element for each part of
        /// the layout. Together these mirror ReadLayout.
        /// </summary>
        private static void SaveLayout(XmlNode node, Layout layout)
        {
            if ((node == null) || (layout == null))
            {
                return;
            }

            UtilXML.SaveXMLAttrValue(node, "CurrentCulture", layout.CurrentCultureCode);

            SaveWindowSize(UtilXML.AppendChildNode(node, "WindowSize"), layout.WindowSize);
            SaveDialogs(UtilXML.AppendChildNode(node, "Dialogs"), layout.Dialogs);
            SaveRulerSettings(UtilXML.AppendChildNode(node, "RulerSettings"), layout.RulerSettings);
            SaveButtonCategories(UtilXML.AppendChildNode(node, "ButtonCategories"), layout.ButtonCategories);
            // Viewer background uses the second color format, SaveSimpleColor2, which ReadLayout
            // reads back with ReadSimpleColor2.
            CommonDataPersister.SaveSimpleColor2(UtilXML.AppendChildNode(node, "ImageViewerBGColor"), layout.ImageViewerBGColor);
            CommonDataPersister.SaveCheckerBoard(UtilXML.AppendChildNode(node, "CheckerboardSettings"), layout.Checkerboard);
            SavePropertyPanel(UtilXML.AppendChildNode(node, "PropertyPanel"), layout.PropertyPanel);
            // The node parameter is reused to hold the RecentColors child. Any step added after
            // this one would write into RecentColors, not the Layout element.
            node = UtilXML.AppendChildNode(node, "RecentColors");
            SaveRecentColors(node, layout.RecentColors);
        }

        /// <summary>
        /// Writes the main window width, height and maximized state as attributes. ReadWindowSize
        /// reads them back with defaults of 800, 600 and false.
        /// </summary>
        private static void SaveWindowSize(XmlNode node, WindowSize windowSize)
        {
            if (node == null)
            {
                return;
            }

            UtilXML.SaveXMLAttrValue(node, "Width", windowSize.Width);
            UtilXML.SaveXMLAttrValue(node, "Height", windowSize.Height);
            UtilXML.SaveXMLAttrValue(node, "IsMaximized", windowSize.IsMaximized);
        }

        /// <summary>
        /// Writes one Dialog element per entry, in list order, with its name, size and maximized
        /// state. ReadDialogs rebuilds the list in the same order.
        /// </summary>
        private static void SaveDialogs(XmlNode node, List<DialogInfo> dialogs)
        {
            if ((node == null) || (dialogs == null))
            {
                return;
            }

            foreach (DialogInfo info in dialogs)
            {
                XmlNode child = UtilXML.AppendChildNode(node, "Dialog");
                UtilXML.SaveXMLAttrValue(child, "Name", info.Name);
                UtilXML.SaveXMLAttrValue(child, "Width", info.Width);
                UtilXML.SaveXMLAttrValue(child, "Height", info.Height);
                UtilXML.SaveXMLAttrValue(child, "IsMaximized", info.IsMaximized);
            }
        }

        /// <summary>
        /// Writes visibility and the display unit name. The unit goes through GetDisplayUnitName,
        /// which ReadRulerSettings reverses.
        /// </summary>
        private static void SaveRulerSettings(XmlNode node, RulerSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            UtilXML.SaveXMLAttrValue(node, "Visible", data.Visible);
            String strValue = NameTypeConverter.GetDisplayUnitName(data.DisplayUnit);
            UtilXML.SaveXMLAttrValue(node, "DisplayUnit", strValue);
        }

        /// <summary>
        /// Writes categories and actions by name. On the next load, ReadButtonCategories drops any
        /// row whose category name does not map back to a known category.
        /// </summary>
        private static void SaveButtonCategories(XmlNode node, List<ButtonCategoryAction> vButtons)
        {
            if ((node == null) || (vButtons == null))
            {
                return;
            }

            foreach (ButtonCategoryAction btn in vButtons)
            {
                XmlNode child = UtilXML.AppendChildNode(node, "ButtonCategory");
                String strCategory = NameTypeConverter.GetButtonCategoryName(btn.Category);
                String strAction = NameTypeConverter.GetImageActionName(btn.Action);

                UtilXML.SaveXMLAttrValue(child, "Category", strCategory);
                UtilXML.SaveXMLAttrValue(child, "DefaultButton", strAction);
            }
        }

        /// <summary>
        /// OverviewBoxHeight is written as child element text through SaveText, which is why
        /// ReadPropertyPanel reads it with GetNodeValueWithDefaultValue rather than as an
        /// attribute.
        /// </summary>
        private static void SavePropertyPanel(XmlNode node, PropertyPanelSettings propertyPanel)
        {
            if (node == null)
            {
                return;
            }

            UtilXML.SaveXMLAttrValue(node, "Visible", propertyPanel.Visible);
            UtilXML.SaveXMLAttrValue(node, "OverviewVisible", propertyPanel.OverviewVisible);
            UtilXML.SaveXMLAttrValue(node, "Width", propertyPanel.Width);
            UtilXML.SaveText(node, "OverviewBoxHeight", propertyPanel.OverviewBoxHeight);
        }

        /// <summary>
        /// Writes one Color child per recent color, in list order, using the second color format.
        /// </summary>
        private static void SaveRecentColors(XmlNode node, List<SimpleColor> vColors)
        {
            if ((node == null) || (vColors == null))
            {
                return;
            }

            foreach (SimpleColor color in vColors)
            {
                XmlNode child = UtilXML.AppendChildNode(node, "Color");
                CommonDataPersister.SaveSimpleColor2(child, color);
            }
        }
        #endregion

        #region RecentFiles And RecentFonts

        /// <summary>
        /// Appends a RecentFiles child to nodeParent and writes the list into it. Pairs with the
        /// RecentFiles lookup in ReadXML.
        /// </summary>
        public static void SaveRecentFilesToParent(XmlNode nodeParent, StringItemList files)
        {
            SaveRecentFiles(UtilXML.AppendChildNode(nodeParent, "RecentFiles"), files);
        }

        /// <summary>
        /// Each non-empty path becomes the text of a File child. Empty entries are skipped here and
        /// would also be ignored by ReadRecentFiles.
        /// </summary>
        private static void SaveRecentFiles(XmlNode node, StringItemList files)
        {
            if ((node == null) || (files == null))
            {
                return;
            }

            foreach (String file in files)
            {
                if (!string.IsNullOrEmpty(file))
                {
                    UtilXML.SaveText(node, "File", file);
                }
            }
        }

        /// <summary>
        /// Appends a RecentFonts child to nodeParent. Pairs with ReadRecentFontsFromParent.
        /// </summary>
        public static void SaveRecentFontsToParent(XmlNode nodeParent, StringItemList fonts)
        {
            SaveRecentFonts(UtilXML.AppendChildNode(nodeParent, "RecentFonts"), fonts);
        }

        /// <summary>
        /// Unlike recent files, font names are stored in the Name attribute of Font children rather
        /// than as element text. Empty names are skipped.
        /// </summary>
        private static void SaveRecentFonts(XmlNode node, StringItemList font)
        {
            if ((node == null) || (font == null))
            {
                return;
            }

            foreach (String fontName in font)
            {
                if (!string.IsNullOrEmpty(fontName))
                {
                    XmlNode child = UtilXML.AppendChildNode(node, "Font");
                    UtilXML.SaveXMLAttrValue(child, "Name", fontName);
                }
            }
        }

        #endregion

        #region ScreenCaptureSettings

        /// <summary>
        /// Appends a ScreenCaptureSettings child to nodeParent. Pairs with
        /// ReadScreenCaptureSettingsFromParent.
        /// </summary>
        public static void SaveScreenCaptureSettingsToParent(XmlNode nodeParent, ScreenCaptureSettings settings)
        {
            SaveScreenCaptureSettings(UtilXML.AppendChildNode(nodeParent, "ScreenCaptureSettings"), settings);
        }

        /// <summary>
        /// Writes the flags, destination and folder as attributes, then four child sections in the
        /// same structure ReadScreenCaptureSettings expects. DialogMinimizedTime goes under the
        /// attribute MinimizedTime.
        /// </summary>
        private static void SaveScreenCaptureSettings(XmlNode node, ScreenCaptureSettings settings)
        {
            if ((node == null) || (settings == null))
            {
                return;
            }

            UtilXML.SaveXMLAttrValue(node, "MinimizedTime", settings.DialogMinimizedTime);
            UtilXML.SaveXMLAttrValue(node, "CaptureCursor", settings.CaptureCursor);
            UtilXML.SaveXMLAttrValue(node, "InvertColors", settings.InvertColors);
            UtilXML.SaveXMLAttrValue(node, "ApplyWatermark", settings.ApplyWatermark);
            UtilXML.SaveXMLAttrValue(node, "ShowPixelMagnifier", settings.ShowPixelMagnifier);
            // The destination type is saved by name, and ReadScreenCaptureSettings converts it
            // back with the matching ByName converter.
            String strValue = NameTypeConverter.GetScreenCaptureDestinationTypeName(settings.DestinationType);
            UtilXML.SaveXMLAttrValue(node, "ScreenCaptureDestination", strValue);
            UtilXML.SaveXMLAttrValue(node, "FileFolder", settings.FileFolder);

            SaveFixedRegion(UtilXML.AppendChildNode(node, "FixedRegion"), settings.FixedRegion);
            SaveDelayedCapture(UtilXML.AppendChildNode(node, "DelayedCapture"), settings.DelayedCapture);
            CommonDataPersister.SaveImageFileNameFormat(UtilXML.AppendChildNode(node, "ImageFileNameFormat"), settings.ImageFileNameFormat);
            SaveScreenCaptureGlobalHotkeys(UtilXML.AppendChildNode(node, "GlobalHotkeys"), settings.GlobalHotkeys);
        }

        /// <summary>
        /// Writes the fixed capture region's width and height as attributes.
        /// </summary>
        private static void SaveFixedRegion(XmlNode node, FixedRegionSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            UtilXML.SaveXMLAttrValue(node, "Width", data.Width);
            UtilXML.SaveXMLAttrValue(node, "Height", data.Height);
        }

        /// <summary>
        /// The capture type is saved by name. When that attribute is missing, the read side falls
        /// back to EntireScreen.
        /// </summary>
        private static void SaveDelayedCapture(XmlNode node, DelayedCaptureSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }
            UtilXML.SaveXMLAttrValue(node, "DelayedSeconds", data.DelayedSeconds);
            String strValue = NameTypeConverter.GetScreenCaptureTypeName(data.CaptureType);
            UtilXML.SaveXMLAttrValue(node, "DelayedCaptureMethod", strValue);
        }

        /// <summary>
        /// Writes one GlobalHotkey element per item, with its type name.
        /// </summary>
        private static void SaveScreenCaptureGlobalHotkeys(XmlNode node, HotkeySettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            foreach (GlobalHotkeyItem item in data)
            {
                XmlNode child = UtilXML.AppendChildNode(node, "GlobalHotkey");
                String strType = NameTypeConverter.GetGlobalHotkeyTypeName(item.GlobalHotkeyType);
                UtilXML.SaveXMLAttrValue(child, "Type", strType);

                // Every item gets a KeyData child, so on the next load
                // ReadScreenCaptureGlobalHotkeys finds key data for each hotkey it rebuilds.
                CommonDataPersister.SaveKeyData(UtilXML.AppendChildNode(child, "KeyData"), item.Hotkey);
            }
        }

        #endregion

        #region LogSettings

        /// <summary>
        /// Appends a LogSettings child to nodeParent. Pairs with ReadLogSettingsFromParent.
        /// </summary>
        public static void SaveLogSettingsToParent(XmlNode nodeParent, LogSettings logSettings)
        {
            SaveLogSettings(UtilXML.AppendChildNode(nodeParent, "LogSettings"), logSettings);
        }

        /// <summary>
        /// Writes the single logging switch, read back with a default of on.
        /// </summary>
        private static void SaveLogSettings(XmlNode node, LogSettings logSettings)
        {
            if ((node == null) || (logSettings == null))
            {
                return;
            }

            UtilXML.SaveXMLAttrValue(node, "IsTurnedOn", logSettings.IsTurnedOn);
        }

        #endregion

        #region DrawingSettings

        /// <summary>
        /// Appends a DrawingSettings child to nodeParent. Pairs with ReadDrawingSettingsFromParent.
        /// </summary>
        public static void SaveDrawingSettingsToParent(XmlNode nodeParent, DrawingSettings drawSettings)
        {
            SaveDrawingSettings(UtilXML.AppendChildNode(nodeParent, "DrawingSettings"), drawSettings);
        }

        /// <summary>
        /// Writes outline and fill type names, the three colors, and the font name and size as
        /// element text. The nested default settings and both arrows follow, under the element
        /// names ReadDrawingSettings looks up.
        /// </summary>
        private static void SaveDrawingSettings(XmlNode node, DrawingSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            String strValue = NameTypeConverter.GetOutlineTypeName(data.OutlineType);
            UtilXML.SaveXMLAttrValue(node, "OutlineType", strValue);
            strValue = NameTypeConverter.GetFillTypeName(data.FillType);
            UtilXML.SaveXMLAttrValue(node, "FillType", strValue);

            CommonDataPersister.SaveSimpleColor2(UtilXML.AppendChildNode(node, "FontColor"), data.FontColor);
            CommonDataPersister.SaveSimpleColor2(UtilXML.AppendChildNode(node, "LineColor"), data.LineColor);
            CommonDataPersister.SaveSimpleColor2(UtilXML.AppendChildNode(node, "FillColor"), data.FillColor);
            UtilXML.SaveText(node, "FontName", data.FontName);
            // FontSize is widened from float to double for SaveText. ReadDrawingSettings reads a
            // double and narrows it again.
            UtilXML.SaveText(node, "FontSize", (double)data.FontSize);
            // DefaultShapeSettings is written only when UseDefaultShapeSettings is true. The
            // reader sets that flag from whether the element exists, so leaving it out stores
            // false. All the other nested defaults and both arrows are written every time.
            if (data.UseDefaultShapeSettings)
            {
                SaveDefaultShapeSettings(UtilXML.AppendChildNode(node, "DefaultShapeSettings"), data.DefaultShapeSettings);
            }

            PersistCommon.SaveBlockText(UtilXML.AppendChildNode(node, "DefaultBlockTextSettings"), data.BlockText);
            ShapeSettingsPersister.SaveLeaderLineSettings(UtilXML.AppendChildNode(node, "DefaultLeaderLineSettings"), data.DefaultLeaderLineSettings as LeaderLineSettings);
            ShapeSettingsPersister.SaveExtendedLinearDimensionSettings(UtilXML.AppendChildNode(node, "DefaultLinearDimensionSettings"), data.DefaultLinearDimensionSettings as ExtendedLinearDimensionSettings);
            PersistCommon.SaveJaggedRectData(UtilXML.AppendChildNode(node, "DefaultJaggedRectSettings"), data.DefaultJaggedRectSettings as JaggedRectData);
            ShapeSettingsPersister.SaveEffectSettings(UtilXML.AppendChildNode(node, "DefaultEffectSettings"), data.EffectSettings);
            PersistLineArrowHead.SaveLineArrowHead(UtilXML.AppendChildNode(node, "StartArrow"), data.StartArrow);
            PersistLineArrowHead.SaveLineArrowHead(UtilXML.AppendChildNode(node, "EndArrow"), data.EndArrow);
        }

        /// <summary>
        /// Adds a Settings child under DefaultShapeSettings and writes the style there, matching
        /// the extra level that ReadDefaultShapeSettings expects.
        /// </summary>
        private static void SaveDefaultShapeSettings(XmlNode node, StyleSettings settings)
        {
            if ((node == null) || (settings == null))
            {
                return;
            }

            ShapeSettingsPersister.SaveStyleSettings(UtilXML.AppendChildNode(node, "Settings"), settings);
        }
        #endregion

        #region PrintSettings

        /// <summary>
        /// Appends a PrintSettings child to nodeParent. Pairs with ReadPrintSettingsFromParent.
        /// </summary>
        public static void SavePrintSettingsToParent(XmlNode nodeParent, PrintSettings printSettings)
        {
            SavePrintSettings(UtilXML.AppendChildNode(nodeParent, "PrintSettings"), printSettings);
        }

        /// <summary>
        /// Writes the page orientation as element text, not as an attribute, and the margins in the
        /// second margin format. Both match ReadPrintSettings.
        /// </summary>
        private static void SavePrintSettings(XmlNode node, PrintSettings printSettings)
        {
            if ((node == null) || (printSettings == null))
            {
                return;
            }

            String strValue = NameTypeConverter.GetPageOrientationName(printSettings.PageOrientation);
            UtilXML.SaveText(node, "PageOrientation", strValue);
            CommonDataPersister.SaveMargin2(UtilXML.AppendChildNode(node, "PageMargin"), printSettings.PageMargin);
        }

        #endregion

        #region GradientItems

        /// <summary>
        /// Appends a GradientItems child to nodeParent. Pairs with ReadGradientItemsFromParent.
        /// </summary>
        public static void SaveGradientItemsToParent(XmlNode nodeParent, List<GradientGalleryItem> vItems)
        {
            SaveGradientItems(UtilXML.AppendChildNode(nodeParent, "GradientItems"), vItems);
        }

        /// <summary>
        /// Writes one Item per gallery entry, in list order. The name goes in an attribute and the
        /// gradient in a nested GradientSettings element.
        /// </summary>
        private static void SaveGradientItems(XmlNode node, List<GradientGalleryItem> vItems)
        {
            if ((node == null) || (vItems == null))
            {
                return;
            }

            foreach (GradientGalleryItem item in vItems)
            {
                XmlNode child = UtilXML.AppendChildNode(node, "Item");
                UtilXML.SaveXMLAttrValue(child, "Name", item.Name);
                CommonDataPersister.SaveGradientSettings(UtilXML.AppendChildNode(child, "GradientSettings"), item.Data);
            }
        }

        #endregion

        #region LineDashItems

        /// <summary>
        /// Appends a LineDashItems child to nodeParent. Pairs with ReadLineDashItemsFromParent.
        /// </summary>
        public static void SaveLineDashItemsToParent(XmlNode nodeParent, List<DashDef> items)
        {
            SaveLineDashItems(UtilXML.AppendChildNode(nodeParent, "LineDashItems"), items);
        }

        /// <summary>
        /// Writes each dash definition as an Item with its pattern string in DashData and its
        /// offset in DashOffset.
        /// </summary>
        private static void SaveLineDashItems(XmlNode node, List<DashDef> items)
        {
            if ((node == null) || (items == null))
            {
                return;
            }

            foreach (DashDef item in items)
            {
                XmlNode child = UtilXML.AppendChildNode(node, "Item");
                UtilXML.SaveXMLAttrValue(child, "DashData", item.Pattern);
                UtilXML.SaveXMLAttrValue(child, "DashOffset", item.Offset);
            }
        }

        #endregion

        #region SpecialCharSymbols

        /// <summary>
        /// Appends a SpecialCharSymbols child to nodeParent. Pairs with
        /// ReadSpecialCharSymbolsFromParent.
        /// </summary>
        public static void SaveSpecialCharSymbolsToParent(XmlNode nodeParent, SpecialCharSymbolSettings specialCharSymbols)
        {
            SaveSpecialCharSymbols(UtilXML.AppendChildNode(nodeParent, "SpecialCharSymbols"), specialCharSymbols);
        }

        /// <summary>
        /// The hint flag goes on the container element, and each symbol becomes an Item with its
        /// name and character.
        /// </summary>
        private static void SaveSpecialCharSymbols(XmlNode node, SpecialCharSymbolSettings specialCharSymbols)
        {
            if ((node == null) || (specialCharSymbols == null))
            {
                return;
            }

            UtilXML.SaveXMLAttrValue(node, "ShowNameAsHint", specialCharSymbols.ShowNameAsHint);

            foreach (SpecialCharSymbol symbol in specialCharSymbols)
            {
                XmlNode child = UtilXML.AppendChildNode(node, "Item");
                UtilXML.SaveXMLAttrValue(child, "Name", symbol.Name);
                // The character is written as its integer code. For example, 'A' is stored as 65,
                // and ReadSpecialCharSymbols casts it back to char.
                UtilXML.SaveXMLAttrValue(child, "Char", (int)symbol.Symbol);
            }
        }

        #endregion

        #region GridGuideSettings

        /// <summary>
        /// Appends a GridGuideSettings child to nodeParent. Pairs with
        /// ReadGridGuideSettingsFromParent.
        /// </summary>
        public static void SaveGridGuideSettingsToParent(XmlNode nodeParent, GridGuideSettings data)
        {
            SaveGridGuideSettings(UtilXML.AppendChildNode(nodeParent, "GridGuideSettings"), data);
        }

        /// <summary>
        /// Writes the snap buffer attribute, then the grid and guide line sub-sections.
        /// </summary>
        private static void SaveGridGuideSettings(XmlNode node, GridGuideSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            UtilXML.SaveXMLAttrValue(node, "SnapBuffer", data.SnapBuffer);
            SaveGridSettings(UtilXML.AppendChildNode(node, "GridSettings"), data.GridSettings);
            SaveGuideLineSettings(UtilXML.AppendChildNode(node, "GuideLineSettings"), data.GuideLineSettings);
        }

        /// <summary>
        /// Writes the grid spacing and the grid color. The color uses SaveSimpleColor, the first
        /// color format that ReadGridSettings expects.
        /// </summary>
        private static void SaveGridSettings(XmlNode node, GridSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            UtilXML.SaveXMLAttrValue(node, "Spacing", data.Spacing);
            CommonDataPersister.SaveSimpleColor(UtilXML.AppendChildNode(node, "Color"), data.LineColor);
        }

        /// <summary>
        /// Writes the guide line color, in the first color format, and the margin. The margin
        /// element is always written, although ReadGuideLineSettings treats it as optional.
        /// </summary>
        private static void SaveGuideLineSettings(XmlNode node, GuideLineSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            CommonDataPersister.SaveSimpleColor(UtilXML.AppendChildNode(node, "Color"), data.LineColor);
            CommonDataPersister.SaveMargin(UtilXML.AppendChildNode(node, "Margin"), data.Margin);

            XmlNode childGuideLines = UtilXML.AppendChildNode(node, "GuideLines");
            // Exactly two GuideLine children are written, vertical first and horizontal second.
            // ReadGuideLineSettings matches them by orientation name, so the order does not matter
            // on load.
            XmlNode child = UtilXML.AppendChildNode(childGuideLines, "GuideLine");
            String name = NameTypeConverter.GetLineOrientationName(LineOrientation.Vertical);
            UtilXML.SaveXMLAttrValue(child, "Orientation", name);
            UtilXML.SaveXMLAttrValue(child, "Position", data.VerticalLinePosition);

            XmlNode child2 = UtilXML.AppendChildNode(childGuideLines, "GuideLine");
            name = NameTypeConverter.GetLineOrientationName(LineOrientation.Horizontal);
            UtilXML.SaveXMLAttrValue(child2, "Orientation", name);
            UtilXML.SaveXMLAttrValue(child2, "Position", data.HorizontalLinePosition);
        }

        #endregion

        #region EditSettings
        /// <summary>
        /// Writes the edit flags under the attribute names that ReadEditSettings looks up, which
        /// differ from some property names. The highlight settings go in a nested element.
        /// </summary>
        private static void SaveEditSettings(XmlNode node, EditSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            UtilXML.SaveXMLAttrValue(node, "RightClickToFinishCreation", data.RightClickFinshCreation);
            UtilXML.SaveXMLAttrValue(node, "AutoLinearDimensionWithDistance", data.AutoLinearDimensionWithSpatialDistance);
            UtilXML.SaveXMLAttrValue(node, "AutoCreateLinearDimension", data.AutoCreateDimensionLine);
            UtilXML.SaveXMLAttrValue(node, "ContinuousCreation", data.ContinuousCreation);
            UtilXML.SaveXMLAttrValue(node, "MeasureAngularDimensionLessThan180", data.MeasureAngularDimensionLessThan180);

            PersistCommon.SaveHighlightEditSettings(UtilXML.AppendChildNode(node, "HighlightSettings"), data.HighlightSettings);
        }

        /// <summary>
        /// Appends an EditSettings child to nodeParent. Pairs with ReadEditSettingsFromParent.
        /// </summary>
        public static void SaveEditSettingsToParent(XmlNode nodeParent, EditSettings data)
        {
            SaveEditSettings(UtilXML.AppendChildNode(nodeParent, "EditSettings"), data);
        }

        #endregion

        #region MapSettings

        /// <summary>
        /// Appends a MapSettings child to nodeParent. Pairs with ReadMapSettingsFromParent.
        /// </summary>
        public static void SaveMapSettingsToParent(XmlNode nodeParent, MapSettings data)
        {
            SaveMapSettings(UtilXML.AppendChildNode(nodeParent, "MapSettings"), data);
        }

        /// <summary>
        /// Writes the provider and map type as names, plus the scale bar flag and zoom level.
        /// </summary>
        private static void SaveMapSettings(XmlNode node, MapSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            String strValue = NameTypeConverter.GetMapProviderName(data.MapProvider);
            String strMapType = NameTypeConverter.GetMapTypeName(data.MapType);
            UtilXML.SaveXMLAttrValue(node, "MapProvider", strValue);
            UtilXML.SaveXMLAttrValue(node, "MapType", strMapType);
            UtilXML.SaveXMLAttrValue(node, "ShowScalebar", data.ShowScalebar);
            UtilXML.SaveXMLAttrValue(node, "ZoomLevel", data.ZoomLevel);
        }
        #endregion

        #region Shortcuts

        /// <summary>
        /// Appends a Shortcuts child to nodeParent. Pairs with ReadShortcutsFromParent.
        /// </summary>
        public static void SaveShortcutsToParent(XmlNode nodeParent, ShortcutSettings data)
        {
            SaveShortcuts(UtilXML.AppendChildNode(nodeParent, "Shortcuts"), data);
        }

        /// <summary>
        /// Each CommandShortcutDef becomes a Shortcut element with its command name and its key as
        /// text from GetShortcutKeyString, which ParseShortcutKey reverses on load.
        /// </summary>
        private static void SaveShortcuts(XmlNode node, ShortcutSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            foreach (CommandShortcutDef cmd in data)
            {
                XmlNode child = UtilXML.AppendChildNode(node, "Shortcut");
                String strKeyText = ShortcutKeyHelper.GetShortcutKeyString(cmd.ShortcutKey);

                UtilXML.SaveXMLAttrValue(child, "Name", cmd.CommandName);
                UtilXML.SaveXMLAttrValue(child, "Key", strKeyText);
            }
        }

        #endregion

        #region KnowAboutDialogs

        /// <summary>
        /// Appends a KnowAboutMsgBoxes child to nodeParent. Pairs with
        /// ReadKnowAboutDialogsFromParent.
        /// </summary>
        public static void SaveKnowAboutDialogsToParent(XmlNode nodeParent, StringItemList data)
        {
            SaveKnowAboutDialogs(UtilXML.AppendChildNode(nodeParent, "KnowAboutMsgBoxes"), data);
        }

        /// <summary>
        /// Writes one Item per entry, holding only a Name attribute.
        /// </summary>
        private static void SaveKnowAboutDialogs(XmlNode node, StringItemList data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            foreach (String name in data)
            {
                if (!string.IsNullOrEmpty(name))
                {
                    // Empty names are skipped here, and ReadKnowAboutDialogs skips them too.
                    UtilXML.SaveXMLAttrValue(UtilXML.AppendChildNode(node, "Item"), "Name", name);
                }
            }
        }

        #endregion

        #region ShapeAsPictureSettings

        /// <summary>
        /// Appends a ShapeAsPictureSettings child to nodeParent. Pairs with
        /// ReadShapeAsPictureSettingsFromParent.
        /// </summary>
        public static void SaveShapeAsPictureSettingsToParent(XmlNode nodeParent, ShapeAsPictureSettings data)
        {
            SaveShapeAsPictureSettings(UtilXML.AppendChildNode(nodeParent, "ShapeAsPictureSettings"), data);
        }

        /// <summary>
        /// Writes both background flags and the image type name, then the back color in the second
        /// color format and the margin in the first margin format, matching
        /// ReadShapeAsPictureSettings.
        /// </summary>
        private static void SaveShapeAsPictureSettings(XmlNode node, ShapeAsPictureSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            UtilXML.SaveXMLAttrValue(node, "UseCanvasBackColor", data.UseCanvasBackColor);
            UtilXML.SaveXMLAttrValue(node, "IsBackgroundTransparent", data.IsBackgroundTransparent);
            String strValue = NameTypeConverter.GetImageTypeName(data.DefaultImageType);
            UtilXML.SaveXMLAttrValue(node, "DefaultImageType", strValue);
            CommonDataPersister.SaveSimpleColor2(UtilXML.AppendChildNode(node, "BackColor"), data.BackColor);
            CommonDataPersister.SaveMargin(UtilXML.AppendChildNode(node, "Margin"), data.Margin);
        }

        #endregion

        #region ExportImageSettings

        /// <summary>
        /// Appends a CommonExportImageSettings child to nodeParent. Pairs with
        /// ReadExportImageSettingsFromParent.
        /// </summary>
        public static void SaveExportImageSettingsToParent(XmlNode nodeParent, CommonExportImageSettings data)
        {
            SaveExportImageSettings(UtilXML.AppendChildNode(nodeParent, "CommonExportImageSettings"), data);
        }

        /// <summary>
        /// Writes every export option as an attribute of one element. Image type and resize mode go
        /// through their Name converters, which the read side reverses.
        /// </summary>
        private static void SaveExportImageSettings(XmlNode node, CommonExportImageSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            UtilXML.SaveXMLAttrValue(node, "ExportFolder", data.ExportFolder);
            UtilXML.SaveXMLAttrValue(node, "FileNameAppendix", data.FileNameAppendix);
            UtilXML.SaveXMLAttrValue(node, "ImageType", NameTypeConverter.GetImageTypeName(data.ImageType));
            UtilXML.SaveXMLAttrValue(node, "JpegQuality", data.JpegQuality);
            UtilXML.SaveXMLAttrValue(node, "ResizeMode", NameTypeConverter.GetImageResizeModeName(data.ResizeMode));
            UtilXML.SaveXMLAttrValue(node, "ImageZoomFactor", data.ImageZoomFactor);
        }

        #endregion

        #region ScreenOperationSettings

        /// <summary>
        /// Appends a ScreenOperations child to nodeParent. Pairs with
        /// ReadScreenOperationSettingsFromParent.
        /// </summary>
        public static void SaveScreenOperationSettingsToParent(XmlNode nodeParent, ScreenOperationSettings data)
        {
            SaveScreenOperationSettings(UtilXML.AppendChildNode(nodeParent, "ScreenOperations"), data);
        }

        /// <summary>
        /// Writes the single magnifier pixel zoom size.
        /// </summary>
        private static void SaveScreenOperationSettings(XmlNode node, ScreenOperationSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            UtilXML.SaveXMLAttrValue(node, "PixelZoomSize", data.PixelZoomSize);
        }

        #endregion

        #region BatchWatermarkConversionSettings

        /// <summary>
        /// Appends a BatchWatermark child to nodeParent. Pairs with
        /// ReadBatchWatermarkSettingsFromParent.
        /// </summary>
        public static void SaveBatchWatermarkSettingsToParent(XmlNode nodeParent, BatchWatermarkSettings data)
        {
            SaveBatchWatermarkSettings(UtilXML.AppendChildNode(nodeParent, "BatchWatermark"), data);
        }

        /// <summary>
        /// Writes the source and output formats through separate Name converters, then both
        /// folders, using the attribute names ReadBatchWatermarkSettings looks up.
        /// </summary>
        private static void SaveBatchWatermarkSettings(XmlNode node, BatchWatermarkSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            String strValue = NameTypeConverter.GetSourceImageFormatName(data.SourceImageFormat);
            UtilXML.SaveXMLAttrValue(node, "SourceImageFormat", strValue);
            strValue = NameTypeConverter.GetOutputImageFormatName(data.OutputImageFormat);
            UtilXML.SaveXMLAttrValue(node, "OutputImageFormat", strValue);

            UtilXML.SaveXMLAttrValue(node, "SourceImageFolder", data.SourceFolder);
            UtilXML.SaveXMLAttrValue(node, "OutputImageFolder", data.OutputFolder);
        }

        #endregion

        #region BatchImageConversionSettings

        /// <summary>
        /// Appends a BatchImageConversion child to nodeParent. Pairs with
        /// ReadBatchImageConversionSettingsFromParent.
        /// </summary>
        public static void SaveBatchImageConversionSettingsToParent(XmlNode nodeParent, BatchImageConversionSettings data)
        {
            SaveBatchImageConversionSettings(UtilXML.AppendChildNode(nodeParent, "BatchImageConversion"), data);
        }

        /// <summary>
        /// Writes DestinationFolder and DestinationImageFormat under the output attribute names
        /// shared with the watermark section, then the options in a nested Options element.
        /// </summary>
        private static void SaveBatchImageConversionSettings(XmlNode node, BatchImageConversionSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            UtilXML.SaveXMLAttrValue(node, "SourceImageFolder", data.SourceFolder);
            String strValue = NameTypeConverter.GetSourceImageFormatName(data.SourceImageFormat);
            UtilXML.SaveXMLAttrValue(node, "SourceImageFormat", strValue);
            UtilXML.SaveXMLAttrValue(node, "OutputImageFolder", data.DestinationFolder);
            strValue = NameTypeConverter.GetOutputImageFormatName(data.DestinationImageFormat);
            UtilXML.SaveXMLAttrValue(node, "OutputImageFormat", strValue);

            SaveBatchImageConversionOptions(UtilXML.AppendChildNode(node, "Options"), data.Options);
        }

        /// <summary>
        /// Writes the options flags and file name affixes, then the resize settings in an
        /// ImageResizeSettings child. The height percentage attribute is named HeightPercentage, to
        /// match the reader.
        /// </summary>
        private static void SaveBatchImageConversionOptions(XmlNode node, BatchImageConversionOptions data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            UtilXML.SaveXMLAttrValue(node, "AutoOrientation", data.AutoOrientation);
            UtilXML.SaveXMLAttrValue(node, "InvertColors", data.InvertColors);
            UtilXML.SaveXMLAttrValue(node, "FileNamePrefix", data.FileNamePrefix);
            UtilXML.SaveXMLAttrValue(node, "FileNameAppendix", data.FileNameAppendix);

            XmlNode child = UtilXML.AppendChildNode(node, "ImageResizeSettings");
            String strValue = NameTypeConverter.GetImageResizeModeName(data.ResizeSettings.ResizeType);
            UtilXML.SaveXMLAttrValue(child, "ResizeMode", strValue);
            UtilXML.SaveXMLAttrValue(child, "KeepAspectRatio", data.ResizeSettings.KeepAspectRatio);
            UtilXML.SaveXMLAttrValue(child, "DoNotEnlarge", data.ResizeSettings.DoNotEnlarge);
            UtilXML.SaveXMLAttrValue(child, "WidthInPixels", data.ResizeSettings.WidthPixels);
            UtilXML.SaveXMLAttrValue(child, "HeightInPixels", data.ResizeSettings.HeightPixels);
            UtilXML.SaveXMLAttrValue(child, "WidthInPercentage", data.ResizeSettings.WidthPercentage);
            UtilXML.SaveXMLAttrValue(child, "HeightPercentage", data.ResizeSettings.HeightPercentage);
        }

        #endregion

        #region NewImageSettings

        /// <summary>
        /// Appends a NewImageSettings child to nodeParent. Pairs with
        /// ReadNewImageSettingsFromParent.
        /// </summary>
        public static void SaveNewImageSettingsToParent(XmlNode nodeParent, NewImageSettings data)
        {
            SaveNewImageSettings(UtilXML.AppendChildNode(nodeParent, "NewImageSettings"), data);
        }

        /// <summary>
        /// Writes the size and folder as attributes, then the background color in the first color
        /// format, the file name format, and the advanced size settings, each in its own child
        /// element.
        /// </summary>
        private static void SaveNewImageSettings(XmlNode node, NewImageSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            UtilXML.SaveXMLAttrValue(node, "ImageWidth", data.ImageWidth);
            UtilXML.SaveXMLAttrValue(node, "ImageHeight", data.ImageHeight);
            UtilXML.SaveXMLAttrValue(node, "DefaultFolder", data.DefaultFolder);
            CommonDataPersister.SaveSimpleColor(UtilXML.AppendChildNode(node, "BackColor"), data.BackgroundColor);
            CommonDataPersister.SaveImageFileNameFormat(UtilXML.AppendChildNode(node, "ImageFileNameFormat"), data.FileNameFormat);
            SaveAdvancedImageSizeSettings(UtilXML.AppendChildNode(node, "AdvancedSettings"), data.AdvancedSizeSettings);
        }

        /// <summary>
        /// Writes the page size name, the unit name from the display-unit converter, the DPI, and
        /// width and height in page units.
        /// </summary>
        private static void SaveAdvancedImageSizeSettings(XmlNode node, AdvancedImageSizeSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            UtilXML.SaveXMLAttrValue(node, "PageSizeName", data.PageSizeName);
            String name = NameTypeConverter.GetDisplayUnitName(data.PageUnit);
            UtilXML.SaveXMLAttrValue(node, "PageUnit", name);
            UtilXML.SaveXMLAttrValue(node, "DPI", data.DPI);
            UtilXML.SaveXMLAttrValue(node, "Width", data.WidthInPageUnit);
            UtilXML.SaveXMLAttrValue(node, "Height", data.HeightInPageUnit);
        }

        #endregion

        #region ImportExportSettings

        /// <summary>
        /// Appends an ImportExportSettings child to nodeParent. Pairs with
        /// ReadImportExportSettingsFromParent.
        /// </summary>
        public static void SaveImportExportSettingsToParent(XmlNode nodeParent, ImportExportSettings data)
        {
            SaveImportExportSettings(UtilXML.AppendChildNode(nodeParent, "ImportExportSettings"), data);
        }

        /// <summary>
        /// Writes the single open-folder-after-export flag.
        /// </summary>
        private static void SaveImportExportSettings(XmlNode node, ImportExportSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            UtilXML.SaveXMLAttrValue(node, "OpenFolderAfterExport", data.OpenFolderAfterExporting);
        }

        #endregion

        #region ExternalAppSettings

        /// <summary>
        /// Writes one ExternalApp element per entry, in list order, with its name, program file and
        /// parameters as attributes.
        /// </summary>
        private static void SaveExternalAppSettings(XmlNode node, ExternalAppSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            foreach (ExternalApp app in data)
            {
                XmlNode child = UtilXML.AppendChildNode(node, "ExternalApp");
                UtilXML.SaveXMLAttrValue(child, "Name", app.Name);
                UtilXML.SaveXMLAttrValue(child, "File", app.File);
                UtilXML.SaveXMLAttrValue(child, "Parameters", app.Parameters);
            }
        }

        /// <summary>
        /// Appends an ExternalAppSettings child to nodeParent. Pairs with
        /// ReadExternalAppSettingsFromParent.
        /// </summary>
        public static void SaveExternalAppSettingsToParent(XmlNode nodeParent, ExternalAppSettings data)
        {
            SaveExternalAppSettings(UtilXML.AppendChildNode(nodeParent, "ExternalAppSettings"), data);
        }

        #endregion

        #region GeneralSettings

        /// <summary>
        /// Writes the three precision values and the zoom-around-mouse flag.
        /// </summary>
        private static void SaveGeneralSettings(XmlNode node, GeneralSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            UtilXML.SaveXMLAttrValue(node, "DistancePrecision", data.DistancePrecision);
            UtilXML.SaveXMLAttrValue(node, "AreaPrecision", data.AreaPrecision);
            UtilXML.SaveXMLAttrValue(node, "AnglePrecision", data.AnglePrecision);
            UtilXML.SaveXMLAttrValue(node, "ZoomAroundMousePosition", data.ZoomAroundMousePosition);
        }

        /// <summary>
        /// Appends a GeneralSettings child to nodeParent. Pairs with ReadGeneralSettingsFromParent.
        /// </summary>
        public static void SaveGeneralSettingsToParent(XmlNode nodeParent, GeneralSettings data)
        {
            SaveGeneralSettings(UtilXML.AppendChildNode(nodeParent, "GeneralSettings"), data);
        }

        #endregion

        #region OfficeSettings

        /// <summary>
        /// Writes the four per-application sub-sections, under the element names ReadOfficeSettings
        /// looks up.
        /// </summary>
        private static void SaveOfficeSettings(XmlNode node, MSOfficeSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            SaveOfficeWordSettings(UtilXML.AppendChildNode(node, "Word"), data.WordSettings);
            SaveOfficePowerPointSettings(UtilXML.AppendChildNode(node, "PowerPoint"), data.PowerPointSettings);
            SaveOfficeExcelSettings(UtilXML.AppendChildNode(node, "Excel"), data.ExcelSettings);
            SaveOfficeOutlookSettings(UtilXML.AppendChildNode(node, "Outlook"), data.OutlookSettings);
        }

        /// <summary>
        /// Writes the shared Word fields plus the page orientation by name.
        /// </summary>
        private static void SaveOfficeWordSettings(XmlNode node, MSWordSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            UtilXML.SaveXMLAttrValue(node, "AlwaysCreateNew", data.AlwaysCreateNew);
            UtilXML.SaveXMLAttrValue(node, "IncludeText", data.IncludeText);
            UtilXML.SaveXMLAttrValue(node, "ImageText", data.ImageText);
            String value = NameTypeConverter.GetPageOrientationName(data.PageOrientation);
            UtilXML.SaveXMLAttrValue(node, "PageOrientation", value);
        }

        /// <summary>
        /// Writes the shared fields plus NewSlide.
        /// </summary>
        private static void SaveOfficePowerPointSettings(XmlNode node, MSPowerPointSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            UtilXML.SaveXMLAttrValue(node, "AlwaysCreateNew", data.AlwaysCreateNew);
            UtilXML.SaveXMLAttrValue(node, "IncludeText", data.IncludeText);
            UtilXML.SaveXMLAttrValue(node, "ImageText", data.ImageText);
            UtilXML.SaveXMLAttrValue(node, "NewSlide", data.NewSlide);
        }

        /// <summary>
        /// Writes the shared fields plus NewSheet.
        /// </summary>
        private static void SaveOfficeExcelSettings(XmlNode node, MSExcelSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            UtilXML.SaveXMLAttrValue(node, "AlwaysCreateNew", data.AlwaysCreateNew);
            UtilXML.SaveXMLAttrValue(node, "IncludeText", data.IncludeText);
            UtilXML.SaveXMLAttrValue(node, "ImageText", data.ImageText);
            UtilXML.SaveXMLAttrValue(node, "NewSheet", data.NewSheet);
        }

        /// <summary>
        /// Writes the Outlook fields. AutoSend goes under EmailAutoSend, to match
        /// ReadOfficeOutlookSettings.
        /// </summary>
        private static void SaveOfficeOutlookSettings(XmlNode node, MSOutlookSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            UtilXML.SaveXMLAttrValue(node, "AlwaysCreateNew", data.AlwaysCreateNew);
            UtilXML.SaveXMLAttrValue(node, "EmailTo", data.EmailTo);
            UtilXML.SaveXMLAttrValue(node, "EmailCC", data.EmailCC);
            UtilXML.SaveXMLAttrValue(node, "EmailSubject", data.EmailSubject);
            UtilXML.SaveXMLAttrValue(node, "EmailAutoSend", data.AutoSend);
        }

        /// <summary>
        /// Appends an OfficeSettings child to nodeParent. Pairs with ReadOfficeSettingsFromParent.
        /// </summary>
        public static void SaveOfficeSettingsToParent(XmlNode nodeParent, MSOfficeSettings data)
        {
            SaveOfficeSettings(UtilXML.AppendChildNode(nodeParent, "OfficeSettings"), data);
        }

        #endregion

        #region NumberStamp

        /// <summary>
        /// Writes the stamp's start number, size, link flag, rotation and shape type name, then the
        /// second-level section and the shape properties.
        /// </summary>
        private static void SaveNumberStamp(XmlNode node, NumberStampSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            UtilXML.SaveXMLAttrValue(node, "StartNumber", data.StartNumber);
            UtilXML.SaveXMLAttrValue(node, "Width", data.Width);
            UtilXML.SaveXMLAttrValue(node, "Height", data.Height);
            UtilXML.SaveXMLAttrValue(node, "IsSizeLinked", data.IsSizeLinked);
            UtilXML.SaveXMLAttrValue(node, "Rotation", data.Rotation);
            String value = NameTypeConverter.GetStampShapeName(data.ShapeType);
            UtilXML.SaveXMLAttrValue(node, "ShapeType", value);

            SaveSecondLevelNumberSettings(UtilXML.AppendChildNode(node, "SecondLevelNumberSettings"), data.SecondLevelNumberSettings);

            // CustomShape is written only for the Custom shape type. ReadNumberStamp reads it back
            // only in that case.
            if (data.ShapeType == StampShapeType.Custom)
            {
                ShapePersister.SaveShape(UtilXML.AppendChildNode(node, "CustomShape"), data.Shape);
            }

            PersistCommon.SaveShapeProperties(UtilXML.AppendChildNode(node, "ShapeProperties"), data.ShapeProperties);
        }

        /// <summary>
        /// Appends a NumberStamp child to nodeParent. Pairs with ReadNumberStampFromParent.
        /// </summary>
        public static void SaveNumberStampToParent(XmlNode nodeParent, NumberStampSettings data)
        {
            SaveNumberStamp(UtilXML.AppendChildNode(nodeParent, "NumberStamp"), data);
        }

        /// <summary>
        /// Writes the second-level flag and range. The separator is written with the char-specific
        /// helper, which ReadSecondLevelNumberSettings pairs with GetXMLAttrWithDefaultValueChar.
        /// </summary>
        private static void SaveSecondLevelNumberSettings(XmlNode node, SecondLevelNumberSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            UtilXML.SaveXMLAttrValue(node, "UseSecondLevelNumber", data.UseSecondLevelNumber);
            UtilXML.SaveXMLAttrValue(node, "StartNumber", data.StartNumber);
            UtilXML.SaveXMLAttrValue(node, "EndNumber", data.EndNumber);
            UtilXML.SaveXMLAttrValueChar(node, "SeparatorSymbol", data.SeperatorSymbol);
        }

        #endregion

        #region LetterStamp
        /// <summary>
        /// Same layout as SaveNumberStamp, without the second-level section.
        /// </summary>
        private static void SaveLetterStamp(XmlNode node, LetterStampSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            // Start and end letters are written as integer character codes. For example, 'A'
            // becomes 65 and 'Z' becomes 90, which ReadLetterStamp casts back to char.
            UtilXML.SaveXMLAttrValue(node, "StartChar", (int)data.StartChar);
            UtilXML.SaveXMLAttrValue(node, "EndChar", (int)data.EndChar);
            UtilXML.SaveXMLAttrValue(node, "Width", data.Width);
            UtilXML.SaveXMLAttrValue(node, "Height", data.Height);
            UtilXML.SaveXMLAttrValue(node, "IsSizeLinked", data.IsSizeLinked);
            UtilXML.SaveXMLAttrValue(node, "Rotation", data.Rotation);
            String strValue = NameTypeConverter.GetStampShapeName(data.ShapeType);
            UtilXML.SaveXMLAttrValue(node, "ShapeType", strValue);

            if (data.ShapeType == StampShapeType.Custom)
            {
                // As with the number stamp, CustomShape is written only for the Custom shape type.
                ShapePersister.SaveShape(UtilXML.AppendChildNode(node, "CustomShape"), data.Shape);
            }

            PersistCommon.SaveShapeProperties(UtilXML.AppendChildNode(node, "ShapeProperties"), data.ShapeProperties);
        }

        /// <summary>
        /// Appends a LetterStamp child to nodeParent. Pairs with ReadLetterStampFromParent.
        /// </summary>
        public static void SaveLetterStampToParent(XmlNode nodeParent, LetterStampSettings data)
        {
            SaveLetterStamp(UtilXML.AppendChildNode(nodeParent, "LetterStamp"), data);
        }

        #endregion

        #region UnitSettings
        /// <summary>
        /// Appends a UnitSettings child to nodeParent. Pairs with ReadUnitSettingsFromParent.
        /// </summary>
        public static void SaveUnitSettingsToParent(XmlNode nodeParent, UnitSettings data)
        {
            SaveUnitSettings(UtilXML.AppendChildNode(nodeParent, "UnitSettings"), data);
        }

        /// <summary>
        /// Writes the length units into a nested LengthUnitSettings element.
        /// </summary>
        private static void SaveUnitSettings(XmlNode node, UnitSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            SaveLengthUnitSettings(UtilXML.AppendChildNode(node, "LengthUnitSettings"), data.LengthUnits);
        }

        /// <summary>
        /// Writes the default unit type name, then the metric and imperial families, each through
        /// SaveLengthUnits under its own element name.
        /// </summary>
        private static void SaveLengthUnitSettings(XmlNode node, LengthUnitSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            String strValue = NameTypeConverter.GetLengthUnitTypeName(data.DefaultUnitType);
            UtilXML.SaveXMLAttrValue(node, "DefaultUnitType", strValue);

            SaveLengthUnits(UtilXML.AppendChildNode(node, "MetricUnits"), data.MetricUnits);
            SaveLengthUnits(UtilXML.AppendChildNode(node, "ImperialUnits"), data.ImperialUnits);
        }

        /// <summary>
        /// Writes the family's DefaultUnit string, then one LengthUnit child per unit, in list
        /// order.
        /// </summary>
        private static void SaveLengthUnits(XmlNode node, LengthUnits data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            UtilXML.SaveXMLAttrValue(node, "DefaultUnit", data.DefaultUnit);

            foreach (LengthUnit item in data)
            {
                SaveLengthUnit(UtilXML.AppendChildNode(node, "LengthUnit"), item);
            }
        }

        /// <summary>
        /// Writes every unit field as an attribute, including the PluraName spelling that
        /// ReadLengthUnit expects.
        /// </summary>
        private static void SaveLengthUnit(XmlNode node, LengthUnit data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            UtilXML.SaveXMLAttrValue(node, "ID", data.ID);
            UtilXML.SaveXMLAttrValue(node, "Symbol", data.Symbol);
            UtilXML.SaveXMLAttrValue(node, "FullName", data.FullName);
            UtilXML.SaveXMLAttrValue(node, "PluraName", data.PluraName);
            UtilXML.SaveXMLAttrValue(node, "AreaSymbol", data.AreaSymbol);
            UtilXML.SaveXMLAttrValue(node, "IsSystemUnit", data.IsSystemUnit);
            UtilXML.SaveXMLAttrValue(node, "Multiplier", data.Multiplier);
        }

        #endregion

        #region PageSizes

        /// <summary>
        /// Writes one PageSize element per entry, with its name and double width and height.
        /// </summary>
        private static void SavePageSizes(XmlNode node, PageSizes data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            foreach (PageSize pz in data)
            {
                XmlNode child = UtilXML.AppendChildNode(node, "PageSize");
                UtilXML.SaveXMLAttrValue(child, "Name", pz.Name);
                UtilXML.SaveXMLAttrValue(child, "Width", pz.Width);
                UtilXML.SaveXMLAttrValue(child, "Height", pz.Height);
            }
        }

        /// <summary>
        /// Appends a PageSizes child to nodeParent. Pairs with ReadPageSizesFromParent.
        /// </summary>
        public static void SavePageSizesToParent(XmlNode nodeParent, PageSizes data)
        {
            SavePageSizes(UtilXML.AppendChildNode(nodeParent, "PageSizes"), data);
        }

        #endregion

        #region DisplaySizes

        /// <summary>
        /// Writes one DisplaySize element per entry, with its name and integer width and height.
        /// </summary>
        private static void SaveDisplaySizes(XmlNode node, DisplaySizes data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            foreach (DisplaySize dz in data)
            {
                XmlNode child = UtilXML.AppendChildNode(node, "DisplaySize");
                UtilXML.SaveXMLAttrValue(child, "Name", dz.Name);
                UtilXML.SaveXMLAttrValue(child, "Width", dz.Width);
                UtilXML.SaveXMLAttrValue(child, "Height", dz.Height);
            }
        }

        /// <summary>
        /// Appends a DisplaySizes child to nodeParent. Pairs with ReadDisplaySizesFromParent.
        /// </summary>
        public static void SaveDisplaySizesToParent(XmlNode nodeParent, DisplaySizes data)
        {
            SaveDisplaySizes(UtilXML.AppendChildNode(nodeParent, "DisplaySizes"), data);
        }

        #endregion

        #region SplitShapeSettings

        /// <summary>
        /// Writes the split direction with the line orientation names and the split result with its
        /// own converter, then the jagged line data in a JaggedLine child.
        /// </summary>
        private static void SaveSplitShapeSettings(XmlNode node, SplitShapeSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            String value = NameTypeConverter.GetLineOrientationName(data.SplitDirection);
            UtilXML.SaveXMLAttrValue(node, "SplitDirection", value);
            value = NameTypeConverter.GetSplitResultName(data.SplitResult);
            UtilXML.SaveXMLAttrValue(node, "SplitResult", value);
            PersistCommon.SaveJaggedLineData(UtilXML.AppendChildNode(node, "JaggedLine"), data.JaggedLine);
        }

        /// <summary>
        /// Appends a SplitShapeSettings child to nodeParent. Pairs with
        /// ReadSplitShapeSettingsFromParent.
        /// </summary>
        public static void SaveSplitShapeSettingsToParent(XmlNode nodeParent, SplitShapeSettings data)
        {
            SaveSplitShapeSettings(UtilXML.AppendChildNode(nodeParent, "SplitShapeSettings"), data);
        }

        #endregion

        #region TextLists

        /// <summary>
        /// Writes the default IDs and the numeral system name, then the custom bulleted and
        /// numbered lists in Bullets and Numbers elements.
        /// </summary>
        private static void SaveTextLists(XmlNode node, TextLists data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            UtilXML.SaveXMLAttrValue(node, "DefaultBulletID", data.DefaultBulletID);
            UtilXML.SaveXMLAttrValue(node, "DefaultNumberID", data.DefaultNumberID);

            String strValue = NameTypeConverter.GetNumeralSystem(data.SymbolCharCodeDisplayFormat);
            UtilXML.SaveXMLAttrValue(node, "DefaultNumeralSystem", strValue);

            // Custom Bullets
            XmlNode nodeBullets = UtilXML.AppendChildNode(node, "Bullets");

            // The Bullets element is appended even when the list is null, so ReadTextLists finds
            // it and simply adds no entries.
            if (data.CustomBulletedLists != null)
            {
                foreach (BulletedListSettings bullets in data.CustomBulletedLists)
                {
                    CommonDataPersister.SaveBulletedListSettings(UtilXML.AppendChildNode(nodeBullets, "BulletedListSettings"), bullets);
                }
            }

            // Custom Numbers
            XmlNode nodeNumbers = UtilXML.AppendChildNode(node, "Numbers");

            // A null numbered list returns only after the Numbers element has been appended, so
            // the file still holds an empty Numbers element.
            if (data.CustomNumberedLists == null)
            {
                return;
            }

            foreach (NumberedListSettings numbers in data.CustomNumberedLists)
            {
                CommonDataPersister.SaveNumberedListSettings(UtilXML.AppendChildNode(nodeNumbers, "NumberedListSettings"), numbers);
            }
        }

        /// <summary>
        /// The element name is TextList, singular, matching ReadTextListsFromParent and ReadXML.
        /// </summary>
        public static void SaveTextListsToParent(XmlNode nodeParent, TextLists data)
        {
            SaveTextLists(UtilXML.AppendChildNode(nodeParent, "TextList"), data);
        }

        #endregion

        #region TextSearch

        /// <summary>
        /// Writes the recent search folder, then each history entry as the text of an Item child,
        /// in the order GetItems returns. Empty strings are written but are skipped when read back.
        /// </summary>
        private static void SaveTextSearch(XmlNode node, TextSearchSettings data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            UtilXML.SaveXMLAttrValue(node, "RecentSearchFolder", data.RecentSearchFolder);

            XmlNode nodeSearch = UtilXML.AppendChildNode(node, "TextSearchHistory");
            foreach (String str in data.SearchHistoryItems.GetItems())
            {
                UtilXML.SaveText(nodeSearch, "Item", str);
            }

            XmlNode nodeReplace = UtilXML.AppendChildNode(node, "TextReplaceHistory");
            foreach (String str in data.ReplaceHistoryItems.GetItems())
            {
                UtilXML.SaveText(nodeReplace, "Item", str);
            }
        }

        /// <summary>
        /// Appends a TextSearchSettings child to nodeParent. Pairs with ReadTextSearchFromParent.
        /// </summary>
        public static void SaveTextSearchToParent(XmlNode nodeParent, TextSearchSettings data)
        {
            SaveTextSearch(UtilXML.AppendChildNode(nodeParent, "TextSearchSettings"), data);
        }

        #endregion

        #endregion
    }
}
