/*
 * Answers capability questions about one shape or a sequence of shapes: whether its image content
 * can be zoomed or panned, and whether it supports block text, image fill, outlines or formatting.
 * Simple shapes are checked directly. Groups and sequences go to ShapeTraverse, through TestShape
 * or TestShapes with a per-shape predicate, or through FindShape when a shape rather than a yes/no
 * answer is wanted. Zoom and pan share one group rule: a group whose settings apply at group level
 * is judged by its own fill, otherwise its members are tested. All methods are static and keep no
 * state.
 */
using System;
using System.Collections.Generic;
using minoTec.Interface;

namespace minoTec.Render
{
    public class ShapeTraverseHelper
    {
        /// <summary>
        /// Returns true as soon as one shape in the sequence passes the single-shape test, without
        /// checking the rest; a null or empty sequence yields false.
        /// </summary>
        public static bool CanZoomInContent(IEnumerable<IShape> shapes)
        {
            if (shapes == null)
            {
                return false;
            }

            foreach (IShape shape in shapes)
            {
                if (CanZoomInContent(shape))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Dispatches on the runtime type: a ShapeGroup takes the group path, and anything else,
        /// including null, takes the simple path, which returns false for null.
        /// </summary>
        public static bool CanZoomInContent(IShape shape)
        {
            if (shape is ShapeGroup)
            {
                return CanZoomInContentForGroupShape(shape);
            }
            else
            {
                return CanZoomInContentForSimpleShape(shape);
            }
        }

        private static bool CanZoomInContentForSimpleShape(IShape shape)
        {
            bool canZoomIn = false;
            if(shape ==null)
            {
                return false;
            }
            // A shape whose type takes no fill is rejected here, so its fill settings are never
            // read.
            if(!ShapeTypeInfo.SupportFillForShape(shape))
            {
                return false;
            }
            // Only a current-image fill, or a stretched image fill, allows zooming;
            // every other fill type keeps the false default.
            switch (shape.StyleSettings.FillSettings.FillType)
            {
                case FillType.CurrentImage:
                    canZoomIn = true;
                    break;
                case FillType.Image:
                    // An image fill counts only when stretched, so an image fill with any other
                    // ImageFillType leaves canZoomIn false.
                    canZoomIn = (shape.StyleSettings.FillSettings.EmbeddedImage.ImageFillType == ImageFillType.Stretch);
                    break;
            }
            return canZoomIn;
        }

        private static bool CanZoomInContentForGroupShape(IShape shape)
        {
            ShapeGroup groupShape = shape as ShapeGroup;
            if(groupShape ==null)
            {
                return false;
            }
            // When the group's settings apply at group level, the group's own fill decides, tested
            // as if it were a simple shape; otherwise the simple-shape test is handed to
            // ShapeTraverse.TestShape for the group.
            if (ShapeSettingsHelper.ShouldUpdateOnGroupLevel(groupShape))
            {
                return CanZoomInContentForSimpleShape(groupShape);
            }
            return ShapeTraverse.TestShape(shape, CanZoomInContentForSimpleShape);
        }

        /// <summary>
        /// Same short-circuit scan as the sequence overload of CanZoomInContent, with the same
        /// false result for a null or empty sequence.
        /// </summary>
        public static bool CanPanContent(IEnumerable<IShape> shapes)
        {
            if (shapes == null)
            {
                return false;
            }

            foreach (IShape shape in shapes)
            {
                if (CanPanContent(shape))
                {
                    return true;
                }
            }
            return false;
        }

        public static bool CanPanContent(IShape shape)
        {
            if (shape is ShapeGroup)
            {
                return CanPanContentForGroupShape(shape);
            }
            else
            {
                return CanPanContentForSimpleShape(shape);
            }
        }

        /// <summary>
        /// Accepts the same fills as the zoom check, a current-image fill or a stretched image
        /// fill, only with the cases in the other order, so pan and zoom give the same answer for
        /// every shape.
        /// </summary>
        private static bool CanPanContentForSimpleShape(IShape shape)
        {
            bool canPan = false;
            if(shape ==null)
            {
                return false;
            }
            if(!ShapeTypeInfo.SupportFillForShape(shape))
            {
                return false;
            }
            switch (shape.StyleSettings.FillSettings.FillType)
            {
                case FillType.Image:
                    canPan = (shape.StyleSettings.FillSettings.EmbeddedImage.ImageFillType == ImageFillType.Stretch);
                    break;
                case FillType.CurrentImage:
                    canPan = true;
                    break;
            }
            return canPan;
        }

        private static bool CanPanContentForGroupShape(IShape shape)
        {
            ShapeGroup groupShape = shape as ShapeGroup;
            if(groupShape ==null)
            {
                return false;
            }
            if (ShapeSettingsHelper.ShouldUpdateOnGroupLevel(groupShape))
            {
                return CanPanContentForSimpleShape(groupShape);
            }
            return ShapeTraverse.TestShape(shape, CanPanContentForSimpleShape);
        }

        /// <summary>
        /// A null sequence returns false before ShapeTraverse is called; the predicate also rejects
        /// null entries and decides by the shape's Type alone, not its style.
        /// </summary>
        public static bool SupportBlockText(IEnumerable<IShape> shapes)
        {
            if (shapes == null)
            {
                return false;
            }

            return ShapeTraverse.TestShapes(
                shapes
                , delegate(IShape shape)
                  {
                      return shape != null && ShapeTypeInfo.SupportBlockText(shape.Type);
                  });
        }

        public static bool SupportBlockText(IShape shape)
        {
            return ShapeTraverse.TestShape(shape, delegate(IShape simpleShape)
            {
                return simpleShape != null && ShapeTypeInfo.SupportBlockText(simpleShape.Type);
            });
        }

        /// <summary>
        /// The sequence goes to TestShapes as given, with no null check in this method, and the
        /// predicate decides by shape type only.
        /// </summary>
        public static bool SupportFillImage(IEnumerable<IShape> shapes)
        {
            return ShapeTraverse.TestShapes(
                shapes
                , delegate(IShape shape)
                  {
                      return shape != null && ShapeTypeInfo.SupportFillImage(shape.Type);
                  });
        }

        public static bool SupportFillImage(IShape shape)
        {
            return ShapeTraverse.TestShape(shape, delegate(IShape simpleShape)
            {
                return simpleShape != null && ShapeTypeInfo.SupportFillImage(simpleShape.Type);
            });
        }


        public static bool SupportOutline(IShape shape)
        {
            return ShapeTraverse.TestShape(shape, delegate(IShape simpleShape)
            {
                return simpleShape != null && ShapeTypeInfo.SupportOutline(simpleShape.Type);
            });
        }

        /// <summary>
        /// A null shape is never a marker; otherwise a shape qualifies only when HasLineStyle
        /// reports no line style, so for a group the answer follows from how TestShape combines its
        /// members.
        /// </summary>
        public static bool CanBeMarker(IShape shape)
        {
            if (shape != null)
            {
                return !HasLineStyle(shape);
            }
            return false;
        }
        public static bool HasLineStyle(IShape shape)
        {
            return ShapeTraverse.TestShape(shape, delegate(IShape simpleShape)
            {
                // Reads the flag from the shape's line settings rather than its type, so the
                // answer follows the current style and can change when the style does.
                return simpleShape != null ? simpleShape.StyleSettings.LineSettings.HasLineStyle : false;
            });
        }

        public static bool SupportFormatting(IEnumerable<IShape> shapes)
        {
            return ShapeTraverse.TestShapes(
                shapes
                , delegate(IShape shape)
                  {
                      return shape != null && ShapeTypeInfo.SupportFormatting(shape.Type);
                  });
        }

        public static bool SupportFormatting(IShape shape)
        {
            return ShapeTraverse.TestShape(shape, delegate(IShape simpleShape)
            {
                return simpleShape != null && ShapeTypeInfo.SupportFormatting(simpleShape.Type);
            });
        }
        /// <summary>
        /// Returns the shape that ShapeTraverse.FindShape picks with the same formatting predicate
        /// as SupportFormatting, rather than a yes/no answer.
        /// </summary>
        public static IShape FindFirstShapeSupportFormatting(IEnumerable<IShape> shapes)
        {
            return ShapeTraverse.FindShape(
                shapes
                , delegate(IShape shape)
                  {
                      return shape != null && ShapeTypeInfo.SupportFormatting(shape.Type);
                  });
        }
    }
}
