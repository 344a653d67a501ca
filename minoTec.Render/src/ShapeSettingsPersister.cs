/*
 * Converts shape style settings to and from XML. Each Save method writes an object's scalar values
 * as attributes on the given node and writes its sub-objects into named child elements made with
 * UtilXML.AppendChildNode. Each matching Read method finds those children by name with
 * SelectSingleNode and fills an existing object in place. Enums are stored as names through
 * NameTypeConverter, so a save and its read must agree on every element name, attribute name and
 * type name. Every method returns at once when node or data is null, so a missing section leaves
 * the target object's current values as they were.
 */
using minoTec.Interface;
using minoTec.Utility;
using System;
using System.Linq;
using System.Xml;

namespace minoTec.Render
{
    /// <summary>
    /// Holds only static methods and no fields, so there is no shared state and no order of calls
    /// is needed. Correctness rests on each Save method and its Read counterpart using identical
    /// element and attribute names.
    /// </summary>
    public class ShapeSettingsPersister
    {
        #region Embedded Image

        /// <summary>
        /// Writes alignment and fill type as names, then alpha and file name as attributes, then
        /// one child element each for stretch, tile and simple image options. The raw image bytes
        /// go last, in their own ImageData child.
        /// </summary>
        public static void SaveEmbeddedImage(XmlNode node, EmbeddedImage data)
        {
            if (node == null || data == null)
                return;

            UtilXML.SaveXMLAttrValue(node, "Align", NameTypeConverter.GetAlignTypeName(data.Align));
            UtilXML.SaveXMLAttrValue(node, "ImageFillType", NameTypeConverter.GetImageFillTypeName(data.ImageFillType));
            UtilXML.SaveXMLAttrValue(node, "Alpha", data.Alpha);
            UtilXML.SaveXMLAttrValue(node, "FileName", data.FileName);

            PersistCommon.SaveStretchSettings(UtilXML.AppendChildNode(node, "StretchSettings"), data.StretchSettings);
            PersistCommon.SaveTileSettings(UtilXML.AppendChildNode(node, "TileSettings"), data.TileSettings);
            PersistCommon.SaveImageSimpleOptions(UtilXML.AppendChildNode(node, "ImageOptions"), data.ImageOptions);


            UtilXML.SaveBinaryData(UtilXML.AppendChildNode(node, "ImageData"), data.ImageData);
        }

        /// <summary>
        /// Reads back what SaveEmbeddedImage writes. Alpha falls back to 255 and FileName to an
        /// empty string when those attributes are absent.
        /// </summary>
        public static void ReadEmbeddedImage(XmlNode node, EmbeddedImage data)
        {
            if (node == null || data == null)
                return;

            // The same temp string receives the Align value and then the ImageFillType value
            // before each is turned back into its enum by name.
            String temp = "";            
            UtilXML.GetXMLAttrValue(node, "Align", ref temp);
            data.Align = NameTypeConverter.GetAlignTypeByName(temp);

            UtilXML.GetXMLAttrValue(node, "ImageFillType", ref temp);
            data.ImageFillType = NameTypeConverter.GetImageFillTypeByName(temp);

            data.Alpha = UtilXML.GetXMLAttrWithDefaultValue(node, "Alpha", 255);
            data.FileName = UtilXML.GetXMLAttrWithDefaultValue(node, "FileName", "");
           
            // Stretch and tile settings are replaced by the objects the PersistCommon readers
            // return, even when the child element is absent and a null node is passed. Image
            // options, by contrast, are filled in place.
            XmlNode sNode = node.SelectSingleNode("StretchSettings");
            data.StretchSettings = PersistCommon.ReadStretchSettings(sNode);

            XmlNode tNode = node.SelectSingleNode("TileSettings");
            data.TileSettings = PersistCommon.ReadTileSettings(tNode);

            PersistCommon.ReadImageSimpleOptions(node.SelectSingleNode("ImageOptions"), data.ImageOptions);


            //Retrieve image data
            XmlNode imageDataNode = node.SelectSingleNode("ImageData");
            // ImageData is assigned without checking imageDataNode, so whatever GetBinaryData
            // yields for a missing ImageData element becomes the stored image data.
            data.ImageData = UtilXML.GetBinaryData(imageDataNode);                      
                                   
        }

        #endregion


        #region fill with current picture

        /// <summary>
        /// Stores the focus point and zoom of a fill that reuses the current picture, as three
        /// plain attributes on the node.
        /// </summary>
        public static void SaveFillWithCurrentImageSettings(XmlNode node, FillWithCurrentImageSettings data)
        {
            if (node == null || data == null)
                return;
            
            UtilXML.SaveXMLAttrValue(node, "FocusX", data.FocusX);
            UtilXML.SaveXMLAttrValue(node, "FocusY", data.FocusY);
            UtilXML.SaveXMLAttrValue(node, "ZoomFactor", data.ZoomFactor);
        }

        public static void ReadFillWithCurrentImageSettings(XmlNode node, FillWithCurrentImageSettings data)
        {
            if (node == null || data == null)
                return;
            
            // Absent attributes give a focus of 0.0 on both axes and a zoom factor of 100.0. For
            // example, a node with only FocusX="0.3" reads back as 0.3, 0.0 and 100.0.
            data.FocusX = UtilXML.GetXMLAttrWithDefaultValue( node, "FocusX", 0.0);
            data.FocusY = UtilXML.GetXMLAttrWithDefaultValue(node, "FocusY", 0.0);
            data.ZoomFactor = UtilXML.GetXMLAttrWithDefaultValue(node, "ZoomFactor", 100.0);
        }

        #endregion
        #region Arrow Head

        /// <summary>
        /// Reads the older single-node arrow-head layout: a Type name plus height and width
        /// factors, defaulting to 1 and 2. ReadOutlineSettings calls it when it finds a
        /// StartArrowHead or EndArrowHead element, then converts the result into the newer arrow
        /// object.
        /// </summary>
        public static void ReadArrowHead(System.Xml.XmlNode node, minoTec.Interface.ArrowHead data)
        {
            if (node == null || data == null)
                return;
            String temp = "";     

            UtilXML.GetXMLAttrValue(node, "Type", ref temp);
            data.Type = NameTypeConverter.GetArrowHeadTypeByName(temp);

            data.HeightFactor = UtilXML.GetXMLAttrWithDefaultValue(node, "HeightFactor", 1);
            data.WidthFactor = UtilXML.GetXMLAttrWithDefaultValue(node, "WidthFactor", 2);
        }
        
        #endregion

        #region Fill


        /// <summary>
        /// Writes every fill variant (color, gradient, embedded image, fill with current image)
        /// whatever FillType is, so the settings of inactive variants survive a save and reload.
        /// FillType itself is recorded only as an attribute holding its name.
        /// </summary>
        public static void SaveFillSettings(XmlNode node, FillSettings data)
        {
            String temp = "";

            if (node == null || data == null)
                return;

            //First save type attribute
            temp = NameTypeConverter.GetFillTypeName(data.FillType);
            UtilXML.SaveXMLAttrValue(node, "FillType", temp);

            //Save Simple Color
            CommonDataPersister.SaveSimpleColor(UtilXML.AppendChildNode(node, "Color"),
                data.Color);

            //Gradient           
            CommonDataPersister.SaveGradientSettings(UtilXML.AppendChildNode(node, "GradientSettings"),
                data.GradientSettings);

            //Embedded Image           
            SaveEmbeddedImage(UtilXML.AppendChildNode(node, "EmbeddedImage"),
               data.EmbeddedImage);


            //Fill With Current Image
            SaveFillWithCurrentImageSettings(UtilXML.AppendChildNode(node, "FillWithCurrentImage"),
                data.FillWithCurrentImageSettings);
        }

        /// <summary>
        /// Fills each sub-object of data in place from its named child. Because each sub-reader
        /// returns on a null node, a missing child keeps that variant's current values rather than
        /// resetting them.
        /// </summary>
        public static void ReadFillSettings(XmlNode node, FillSettings data)
        {
            String temp = "";
            if (node == null || data == null)
                return;


            //First read type
            UtilXML.GetXMLAttrValue(node, "FillType", ref temp);
            data.FillType = NameTypeConverter.GetFillTypeByName(temp);

            //Color
            CommonDataPersister.ReadSimpleColor(node.SelectSingleNode("Color"),
               data.Color);

            //Gradient
            CommonDataPersister.ReadGradientSettings(
                node.SelectSingleNode("GradientSettings"), data.GradientSettings);

            //Embedded Image
            ReadEmbeddedImage(node.SelectSingleNode("EmbeddedImage"), data.EmbeddedImage);

            //Fill with current image
            ReadFillWithCurrentImageSettings(node.SelectSingleNode("FillWithCurrentImage"),
                data.FillWithCurrentImageSettings);

        }

        #endregion

        #region Outline

        /// <summary>
        /// Thickness is stored under the attribute name "Width", and ReadOutlineSettings reads it
        /// back from "Width". Join and OutlineType are written as names, while the dash pattern is
        /// written as given.
        /// </summary>
        public static void SaveOutlineSettings(XmlNode node, OutlineSettings data)
        {
            if (node == null || data == null)
                return;
           
            //Attributes
            UtilXML.SaveXMLAttrValue(node, "Width", data.Thickness);
            UtilXML.SaveXMLAttrValue(node, "Dash", data.DashPattern);
            UtilXML.SaveXMLAttrValue(node, "DashOffset", data.DashOffset);
            UtilXML.SaveXMLAttrValue(node, "Join", NameTypeConverter.GetLineJoinName(data.Join));
            UtilXML.SaveXMLAttrValue(node, "OutlineType", NameTypeConverter.GetOutlineTypeName(data.OutlineType));
            UtilXML.SaveXMLAttrValue(node, "StartRoundCap", data.StartRoundCap);
            UtilXML.SaveXMLAttrValue(node, "EndRoundCap", data.EndRoundCap);

            //Save simple color
            CommonDataPersister.SaveSimpleColor(UtilXML.AppendChildNode(node, "Color"), 
                data.Color);
                     

            // The line style and the two arrow heads are written only when their Has flags are
            // set. ReadOutlineSettings does not check these flags; it simply finds no child
            // element. For LineStyle, ReadLineStyle then returns without clearing, so the existing
            // items stay.
            if (data.HasLineStyle)//Save complds line style
            {
                SaveLineStyle(UtilXML.AppendChildNode(node, "LineStyle"), data.LineStyle);
            }           
            
            // Start arrow head
            if (data.HasStartArrow)
            {
                // Arrows are saved in the StartArrow/EndArrow layout handled by
                // PersistLineArrowHead; the older StartArrowHead layout is only ever read, never
                // written here.
                PersistLineArrowHead.SaveLineArrowHead(UtilXML.AppendChildNode(node, "StartArrow"), data.StartArrow);
            }       

            // End arrow head
            if (data.HasEndArrow)
            {
                PersistLineArrowHead.SaveLineArrowHead(UtilXML.AppendChildNode(node, "EndArrow"), data.EndArrow);
            }
            
        }


        public static void ReadOutlineSettings(XmlNode node, OutlineSettings data)
        {
            if (node == null || data == null)
                return;

            // When attributes are missing, thickness defaults to 1.0, dash offset to 0.0 and the
            // dash pattern to an empty string.
            data.Thickness = UtilXML.GetXMLAttrWithDefaultValue(node, "Width", 1.0);
            data.DashPattern = UtilXML.GetXMLAttrWithDefaultValue(node, "Dash", "");
            data.DashOffset = UtilXML.GetXMLAttrWithDefaultValue(node, "DashOffset", 0.0);

            String temp = UtilXML.GetXMLAttrWithDefaultValue(node, "Join", "");
            data.Join = NameTypeConverter.GetLineJoinFromName(temp);

            // A missing OutlineType attribute becomes the name "Color" before conversion, while a
            // missing Join passes an empty string to GetLineJoinFromName.
            temp = UtilXML.GetXMLAttrWithDefaultValue(node, "OutlineType", "Color");
            data.OutlineType = NameTypeConverter.GetOutlineTypeByName(temp);

            data.StartRoundCap = UtilXML.GetXMLAttrWithDefaultValue(node, "StartRoundCap", false);
            data.EndRoundCap = UtilXML.GetXMLAttrWithDefaultValue(node, "EndRoundCap", false);

            //Simple color
            CommonDataPersister.ReadSimpleColor(node.SelectSingleNode("Color"), 
                data.Color);

            // A missing LineStyle element makes ReadLineStyle return early, so data.LineStyle
            // keeps whatever items it already had.
            ReadLineStyle(node.SelectSingleNode("LineStyle"), data.LineStyle);
                        
            // A StartArrowHead child marks the older layout and takes precedence. When it exists,
            // any StartArrow child is ignored, and the values are read into a temporary ArrowHead
            // and handed to LegacyLineArrowConverter. When it does not exist, the current
            // StartArrow element is read directly.
            XmlNode sNode = node.SelectSingleNode("StartArrowHead");
            if (sNode == null)
            {
                PersistLineArrowHead.ReadLineArrowHead(node.SelectSingleNode("StartArrow"), data.StartArrow);
            }
            else
            {
                //Legacy format
                minoTec.Interface.ArrowHead arrowHead = new minoTec.Interface.ArrowHead();
                ReadArrowHead(sNode, arrowHead);

                LegacyLineArrowConverter.ConvertArrowHead(arrowHead, data.StartArrow);
            }

            // Same choice for the end arrow: the older EndArrowHead element, when present, is
            // converted into data.EndArrow, and EndArrow is used otherwise.
            XmlNode eNode = node.SelectSingleNode("EndArrowHead");
            if (eNode == null)
            {
                PersistLineArrowHead.ReadLineArrowHead(node.SelectSingleNode("EndArrow"), data.EndArrow);
            }
            else
            {
                //Legacy format
                minoTec.Interface.ArrowHead arrowHead = new minoTec.Interface.ArrowHead();
                ReadArrowHead(eNode, arrowHead);
                LegacyLineArrowConverter.ConvertArrowHead(arrowHead, data.EndArrow);
            }

            
                      
            
        }
                              

        /// <summary>
        /// The caller has already appended the LineStyle element, so an empty style (ItemCount zero
        /// or below) leaves that element with no children. Otherwise, each BasicLine gets its own
        /// child element in enumeration order.
        /// </summary>
        public static void SaveLineStyle(XmlNode node, LineStyle data)
        {
             if (node == null || data == null || data.ItemCount <=0)
                return;
            
            foreach(minoTec.Interface.BasicLine bs in data)
            {
                SaveBasicLine(UtilXML.AppendChildNode(node, "BasicLine"), bs);
            }         

        }

        /// <summary>
        /// Rebuilds the style from the BasicLine children found by name.
        /// </summary>
        public static void ReadLineStyle(XmlNode node, LineStyle data)
        {
            if (node == null || data == null)
                return;

            // Clearing before adding makes the result hold exactly the stored lines instead of
            // appending them to the lines already present. Document order of the BasicLine
            // elements becomes item order; for example, three elements yield items 0, 1 and 2 in
            // that order.
            data.Clear();


            XmlNodeList nl = node.SelectNodes("BasicLine");
            if (nl == null) return;


            foreach (XmlNode cNode in nl)
            {
                minoTec.Interface.BasicLine bs = new minoTec.Interface.BasicLine();
                ReadBasicLine(cNode, bs);
                data.AddItem(bs);
            }
        }

        /// <summary>
        /// Writes one component line: its type name, thickness, dash and offset as attributes, then
        /// track, marker and color as children.
        /// </summary>
        static void SaveBasicLine(XmlNode node, minoTec.Interface.BasicLine data)
        {
            if (node == null || data == null)
                return;
            UtilXML.SaveXMLAttrValue(node, "Type", NameTypeConverter.GetBasicLineTypeName(data.BasicLineType));
            UtilXML.SaveXMLAttrValue(node, "Thickness", data.Thickness);
            UtilXML.SaveXMLAttrValue(node, "Dash", data.Dash);
            UtilXML.SaveXMLAttrValue(node, "DashOffset", data.DashOffset);

            SaveBasicTrack(UtilXML.AppendChildNode(node, "BasicTrack"), data.BasicTrack);
            // The marker child is named "Maker", and ReadBasicLine looks up the same "Maker" name,
            // so changing either one alone would lose markers on reload.
            SaveMarker(UtilXML.AppendChildNode(node, "Maker"), data.Marker);
            CommonDataPersister.SaveSimpleColor(UtilXML.AppendChildNode(node, "Color"),
                data.Color);
        }

        /// <summary>
        /// Track geometry is three numeric attributes; ReadBasicTrack supplies defaults when they
        /// are absent.
        /// </summary>
        static void SaveBasicTrack(XmlNode node, minoTec.Interface.BasicTrack data)
        {
            if (node == null || data == null)
                return;

            UtilXML.SaveXMLAttrValue(node, "Height", data.Height);
            UtilXML.SaveXMLAttrValue(node, "Offset", data.Offset);
            UtilXML.SaveXMLAttrValue(node, "Spacing", data.Spacing);
        }

        static void SaveMarker(XmlNode node, MarkerData data)
        {
            if (node == null || data == null)
                return;
            UtilXML.SaveXMLAttrValue(node, "RotateWithLine", data.RotateWithLine);
            UtilXML.SaveXMLAttrValue(node, "Offset", data.Offset);
            UtilXML.SaveXMLAttrValue(node, "Spacing", data.Spacing);

            // The marker's shape is handed to ShapePersister.SaveShape, so persisting a line style
            // can descend into full shape persistence.
            ShapePersister.SaveShape(UtilXML.AppendChildNode(node, "Shape"), data.Shape);
        }

        static void ReadBasicLine(XmlNode node, minoTec.Interface.BasicLine data)
        {
            if (node == null || data == null)
                return;
            // A missing Type attribute passes an empty string to GetBasicLineTypeByName.
            String temp = UtilXML.GetXMLAttrWithDefaultValue(node, "Type", "");
            data.BasicLineType = NameTypeConverter.GetBasicLineTypeByName(temp);

            // Defaults mirror those of the outline reader: thickness 1.0, empty dash, offset 0.0.
            data.Thickness = UtilXML.GetXMLAttrWithDefaultValue(node, "Thickness", 1.0);
            data.Dash = UtilXML.GetXMLAttrWithDefaultValue(node, "Dash", "");
            data.DashOffset = UtilXML.GetXMLAttrWithDefaultValue(node, "DashOffset", 0.0);

            ReadBasicTrack(node.SelectSingleNode("BasicTrack"), data.BasicTrack);
            ReadMarker(node.SelectSingleNode("Maker"), data.Marker);

            CommonDataPersister.ReadSimpleColor(node.SelectSingleNode("Color"),
                data.Color);

        }

        static void ReadBasicTrack(XmlNode node, minoTec.Interface.BasicTrack data)
        {
            if (node == null || data == null)
                return;

            // Absent attributes give a track height of 10.0, an offset of 5.0 and a spacing of
            // 10.0.
            data.Height = UtilXML.GetXMLAttrWithDefaultValue(node, "Height", 10.0);
            data.Offset = UtilXML.GetXMLAttrWithDefaultValue(node, "Offset", 5.0);
            data.Spacing = UtilXML.GetXMLAttrWithDefaultValue(node, "Spacing", 10.0);

        }

        static void ReadMarker(XmlNode node, MarkerData data)
        {
            if (node == null || data == null)
                return;

            data.RotateWithLine = UtilXML.GetXMLAttrWithDefaultValue(node, "RotateWithLine", false);
            
            // Marker offset defaults to 5.0 and spacing to 20.0; RotateWithLine defaults to false.
            data.Offset = UtilXML.GetXMLAttrWithDefaultValue(node, "Offset", 5.0);
            data.Spacing = UtilXML.GetXMLAttrWithDefaultValue(node, "Spacing", 20.0);


            // The shape read from the Shape child is not set directly; it is passed to
            // MarkerDataHelper.AssignMarkerShape along with the marker.
            IShape shape = ShapePersister.ReadShape(node.SelectSingleNode("Shape"));
            MarkerDataHelper.AssignMarkerShape(data, shape);
        
        }
        #endregion

        #region Font
        public static void SaveFontSettings(XmlNode node, FontSettings data)
        {
            if (node == null || data == null)
                return;
            //Attributes
            UtilXML.SaveXMLAttrValue(node, "Name", data.Name);
            // The float size is widened to double for storage and narrowed back to float on read,
            // so a size of 10.5 reads back as 10.5. The style is stored as a name.
            UtilXML.SaveXMLAttrValue(node, "Size", (double)data.Size);
            UtilXML.SaveXMLAttrValue(node, "Style", NameTypeConverter.GetFontStyleName(data.FontStyle));

            //Simple color
            CommonDataPersister.SaveSimpleColor(UtilXML.AppendChildNode(node, "Color"),
                data.Color);
        }

        public static void ReadFontSettings(XmlNode node, FontSettings data)
        {
            if (node == null || data == null)
                return;
            
            String temp = "";

            //Attributes
            data.Name = UtilXML.GetXMLAttrWithDefaultValue(node, "Name", "");
            // A missing Size attribute yields 0.0, which is then cast to float; a missing Name
            // yields an empty string.
            data.Size = (float)UtilXML.GetXMLAttrWithDefaultValue(node, "Size", 0.0);
            temp = UtilXML.GetXMLAttrWithDefaultValue(node, "Style", "");
            data.FontStyle = NameTypeConverter.GetFontStyleByName(temp);      

            //Simple color
            CommonDataPersister.ReadSimpleColor(node.SelectSingleNode("Color"),
                data.Color);
        }

        #endregion

        #region Text Effect

        /// <summary>
        /// The outline, fill, shadow and glow children are written only while UseTextEffect is
        /// true. When it is false, only the attribute is saved.
        /// </summary>
        public static void SaveTextEffectSettings(XmlNode node, TextEffectSettings data)
        {
            if (node == null || data == null)
                return;

            //Attributes
            UtilXML.SaveXMLAttrValue(node, "UseTextEffect", data.UseTextEffect);

            if (data.UseTextEffect)
            {
                SaveOutlineSettings(UtilXML.AppendChildNode(node, "TextOutline"), data.TextOutline);
                SaveFillSettings(UtilXML.AppendChildNode(node, "TextFill"), data.TextFill);
                SaveShadow(UtilXML.AppendChildNode(node, "Shadow"), data.ShadowSettings);
                SaveGlow(UtilXML.AppendChildNode(node, "Glow"), data.GlowSettings);
            }            
        }

        public static void ReadTextEffectSettings(XmlNode node, TextEffectSettings data)
        {
            if (node == null || data == null)
                return;          

            // The four readers below run whatever UseTextEffect says. When a section was never
            // saved, its null node makes the reader return, so those text-effect sub-settings keep
            // their current values.
            data.UseTextEffect = UtilXML.GetXMLAttrWithDefaultValue(node,"UseTextEffect",false);

            ReadOutlineSettings(node.SelectSingleNode("TextOutline"), data.TextOutline);
            ReadFillSettings(node.SelectSingleNode("TextFill"), data.TextFill);
            ReadShadow(node.SelectSingleNode("Shadow"), data.ShadowSettings);
            ReadGlow(node.SelectSingleNode("Glow"), data.GlowSettings);
        }

        #endregion


        #region Misc Settings

        /// <summary>
        /// A missing GroupRendering attribute passes an empty string to the name converter.
        /// </summary>
        public static void ReadMiscSettings(XmlNode node, ShapeMiscSettings data)
        {
            if (node == null || data == null)
                return;            

            //Attributes
            String temp = UtilXML.GetXMLAttrWithDefaultValue(node, "GroupRendering", "");            
            data.GroupRendering = NameTypeConverter.GetGroupRenderingTypeByName(temp);
        }

        public static void SaveMiscSettings(XmlNode node, ShapeMiscSettings data)
        {
            if (node == null || data == null)
                return;

            String temp = NameTypeConverter.GetGroupRenderingTypeName(data.GroupRendering);

            UtilXML.SaveXMLAttrValue(node, "GroupRendering", temp);
        }

        #endregion

        #region Effect Settings

        /// <summary>
        /// Shadow and Glow use the same helpers used under TextEffect, so both places share one XML
        /// layout. Wavy line and round corners are delegated to PersistCommon.
        /// </summary>
        public static void SaveEffectSettings(XmlNode node, EffectSettings data)
        {
            if (node == null || data == null)
                return;

            SaveShadow(UtilXML.AppendChildNode(node, "Shadow"),data.ShadowSettings );          

            SaveGlow(UtilXML.AppendChildNode(node, "Glow"),  data.GlowSettings);

            PersistCommon.SaveWavyLine(UtilXML.AppendChildNode(node, "WavyLine"), data.WavyLineSettings);

            PersistCommon.SaveRoundCorners(UtilXML.AppendChildNode(node, "RoundCorners"), data.RoundCorners);          

        }

        public static void ReadEffectSettings(XmlNode node, EffectSettings data)
        {
            if (node == null || data == null)
                return;           

            // Each part is looked up by name, so the order of the children inside EffectSettings
            // does not matter when reading.
            ReadShadow(node.SelectSingleNode("Shadow"), data.ShadowSettings);
            ReadGlow(node.SelectSingleNode("Glow"), data.GlowSettings);
            PersistCommon.ReadWavyLine(node.SelectSingleNode("WavyLine"), data.WavyLineSettings);
            PersistCommon.ReadRoundCorners(node.SelectSingleNode("RoundCorners"), data.RoundCorners);
        }


        public static void SaveShadow(XmlNode node, ShadowSettings data)
        {
            if (node == null || data == null)
                return;

            //Attributes
            UtilXML.SaveXMLAttrValue(node, "UseShadow", data.UseShadow);
            UtilXML.SaveXMLAttrValue(node, "Angle", data.Angle);
            UtilXML.SaveXMLAttrValue(node, "Offset", data.Offset);
            UtilXML.SaveXMLAttrValue(node, "Size", data.Size);
            UtilXML.SaveXMLAttrValue(node, "BlurLevel", data.BlurLevel);

            //Simple color
            CommonDataPersister.SaveSimpleColor(UtilXML.AppendChildNode(node, "Color"),
                data.Color);

        }

        /// <summary>
        /// Absent attributes give UseShadow false, an angle of 45.0, an offset of 5.0, a size of
        /// 100 and a blur level of 0.
        /// </summary>
        public static void ReadShadow(XmlNode node, ShadowSettings data)
        {
            if (node == null || data == null)
                return;
            
            //Attributes
            data.UseShadow = UtilXML.GetXMLAttrWithDefaultValue(node, "UseShadow", false);
            data.Angle = UtilXML.GetXMLAttrWithDefaultValue(node, "Angle", 45.0);
            data.Offset = UtilXML.GetXMLAttrWithDefaultValue(node, "Offset", 5.0);
            data.Size = UtilXML.GetXMLAttrWithDefaultValue(node, "Size", 100);
            data.BlurLevel = UtilXML.GetXMLAttrWithDefaultValue(node, "BlurLevel", 0);

            //Simple color
            CommonDataPersister.ReadSimpleColor(node.SelectSingleNode("Color"),
                data.Color);
        }

        public static void SaveGlow(XmlNode node, GlowSettings data)
        {
            if (node == null || data == null)
                return;

            //Attributes
            UtilXML.SaveXMLAttrValue(node, "UseGlow", data.UseGlow);
            UtilXML.SaveXMLAttrValue(node, "BlurLevel", data.BlurLevel);
            UtilXML.SaveXMLAttrValue(node, "Thickness", data.Thickness);            
            
            //Simple color
            CommonDataPersister.SaveSimpleColor(UtilXML.AppendChildNode(node, "Color"),
                data.Color);
        }

        /// <summary>
        /// Absent attributes give UseGlow false, a blur level of 20 and a thickness of 8.
        /// </summary>
        public static void ReadGlow(XmlNode node, GlowSettings data)
        {
            if (node == null || data == null)
                return;

            //Attributes
            data.UseGlow = UtilXML.GetXMLAttrWithDefaultValue(node, "UseGlow", false);
            data.BlurLevel = UtilXML.GetXMLAttrWithDefaultValue(node, "BlurLevel", 20);
            data.Thickness = UtilXML.GetXMLAttrWithDefaultValue(node, "Thickness", 8);

            //Simple color
            CommonDataPersister.ReadSimpleColor(node.SelectSingleNode("Color"),
                data.Color);
        }

        #endregion
        #region Style settings

        /// <summary>
        /// Top-level save for a style. It appends six named sections: MiscSettings, Font, Line for
        /// the outline, Fill, TextEffect and EffectSettings, each filled by the matching method in
        /// this class.
        /// </summary>
        public static void SaveStyleSettings(XmlNode node, StyleSettings data)
        {

            if (node == null || data == null)
                return;

            SaveMiscSettings(UtilXML.AppendChildNode(node, "MiscSettings"),
                data.MiscSettings);

            SaveFontSettings(UtilXML.AppendChildNode(node, "Font"),
                data.FontSettings);

            SaveOutlineSettings(UtilXML.AppendChildNode(node, "Line"),
                data.LineSettings);

            SaveFillSettings(UtilXML.AppendChildNode(node, "Fill"),
                data.FillSettings);

            SaveTextEffectSettings(
                UtilXML.AppendChildNode(node, "TextEffect"),
                data.TextEffect);          

            SaveEffectSettings(
                UtilXML.AppendChildNode(node, "EffectSettings"),
                data.EffectSettings);
        }

        /// <summary>
        /// Reads the sections written by SaveStyleSettings, looking each up by name so their order
        /// in the XML is irrelevant. Any section that is missing leaves the corresponding settings
        /// object unchanged.
        /// </summary>
        public static void ReadStyleSettings(XmlNode node, StyleSettings data)
        {
         
            if (node == null || data == null)
                return;

            ReadMiscSettings(node.SelectSingleNode("MiscSettings"),
                data.MiscSettings);

            ReadFontSettings(node.SelectSingleNode("Font"),
                data.FontSettings);

            ReadOutlineSettings(node.SelectSingleNode("Line"),
                data.LineSettings);

            ReadFillSettings(node.SelectSingleNode("Fill"),
                data.FillSettings);

            ReadTextEffectSettings(
                node.SelectSingleNode("TextEffect"),
                data.TextEffect);
            
            ReadEffectSettings(
                node.SelectSingleNode("EffectSettings"),
                data.EffectSettings);
        }

        #endregion

        #region Leader Line Settings

        /// <summary>
        /// Leader-line parts (text position, label, associated shape) are all delegated to
        /// PersistCommon, under child names that ReadLeaderLineSettings repeats exactly.
        /// </summary>
        public static void SaveLeaderLineSettings(XmlNode node, LeaderLineSettings data)
        {
            if (node == null || data == null)
                return;

            PersistCommon.SaveTextPosition(UtilXML.AppendChildNode(node,"TextPosition"), data.TextPosition);
            PersistCommon.SaveLineLabel(UtilXML.AppendChildNode(node, "Label"), data.Label);
            PersistCommon.SaveAssoicatedShape(UtilXML.AppendChildNode(node, "AssociatedShape"), data.AssociatedShape);

        }

        public static void ReadLeaderLineSettings(XmlNode node, LeaderLineSettings data)
        {
            if (node == null || data == null)
                return;

            PersistCommon.ReadTextPosition(node.SelectSingleNode("TextPosition"), data.TextPosition);
            PersistCommon.ReadLineLabel(node.SelectSingleNode("Label"), data.Label);
            PersistCommon.ReadAssoicatedShape(node.SelectSingleNode("AssociatedShape"), data.AssociatedShape);
        }

        #endregion

        #region Linear Dimension Settings

        /// <summary>
        /// Unlike SaveOutlineSettings, both arrow heads are written here unconditionally. The
        /// LineLabel property is stored under the element name "Label", as in leader-line settings.
        /// </summary>
        public static void SaveExtendedLinearDimensionSettings(XmlNode node, ExtendedLinearDimensionSettings data)
        {
            if (node == null || data == null)
                return;

            PersistCommon.SaveTextPosition(UtilXML.AppendChildNode(node, "TextPosition"), data.TextPosition);
            PersistCommon.SaveLineLabel(UtilXML.AppendChildNode(node, "Label"), data.LineLabel);
            PersistCommon.SaveWitnessLine(UtilXML.AppendChildNode(node, "WitnessLine"), data.WitnessLine);
            PersistLineArrowHead.SaveLineArrowHead(UtilXML.AppendChildNode(node, "StartArrow"), data.StartArrow);
            PersistLineArrowHead.SaveLineArrowHead(UtilXML.AppendChildNode(node, "EndArrow"), data.EndArrow);

            
        }

        /// <summary>
        /// Only the current StartArrow/EndArrow layout is read here; there is no fallback to the
        /// older arrow-head elements that ReadOutlineSettings accepts.
        /// </summary>
        public static void ReadExtendedLinearDimensionSettings(XmlNode node, ExtendedLinearDimensionSettings data)
        {
            if (node == null || data == null)
                return;

            PersistCommon.ReadTextPosition(node.SelectSingleNode("TextPosition"), data.TextPosition);
            PersistCommon.ReadLineLabel(node.SelectSingleNode("Label"), data.LineLabel);
            PersistCommon.ReadWitnessLine(node.SelectSingleNode("WitnessLine"), data.WitnessLine);
            PersistLineArrowHead.ReadLineArrowHead(node.SelectSingleNode("StartArrow"), data.StartArrow);
            PersistLineArrowHead.ReadLineArrowHead(node.SelectSingleNode("EndArrow"), data.EndArrow);
        }


        #endregion
    }
}
