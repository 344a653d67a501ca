/*
 * Walks shapes and nested ShapeGroup trees depth-first, in the order each group enumerates its
 * items, and hands only non-group shapes to the caller's delegate. The Process methods visit every
 * leaf, optionally letting a group handler claim a whole group so its children are skipped.
 * TestShape and TestShapes stop at the first leaf for which the tester returns true, and FindShape
 * returns that leaf. Null shapes, sequences or delegates make each public method return at once,
 * with false or null where a result is expected, and a group itself is never passed to the leaf
 * handler, the tester or the finder.
 */
using System;   // For Action, Func
using System.Collections.Generic;    // For IEnumerable<T>
using minoTec.Interface;    // For IShape interface

namespace minoTec.Render
{
    /// <summary>
    /// 图形遍历工具类
    /// </summary>
    public static class ShapeTraverse
    {
        /// <summary>
        /// Example: group G holding A, group H (B, C) and D calls the handler for A, B, C and D in
        /// that order.
        /// </summary>
        public static void ProcessShape(
            IShape shape,
            Action<IShape> simpleShapeHandler)
        {
            if (shape == null || simpleShapeHandler == null)
                return;

            if (shape is ShapeGroup)
            {
                ProcessGroupShape(
                    shape as ShapeGroup, simpleShapeHandler);
            }
            else
            {
                simpleShapeHandler(shape);
            }

        }

        /// <summary>
        /// Does nothing at all if groupShapeHandler is null; the two-argument overload visits every
        /// leaf without one.
        /// </summary>
        public static void ProcessShape(
            IShape shape,
            Action<IShape> simpleShapeHandler,
            Func<IShape, bool> groupShapeHandler)
        {
            if (shape == null || simpleShapeHandler == null || groupShapeHandler == null)
                return;

            if (shape is ShapeGroup)
            {
                ProcessGroupShape(
                    shape as ShapeGroup, simpleShapeHandler, groupShapeHandler);
            }
            else
            {
                simpleShapeHandler(shape);
            }
        }

        public static void ProcessShapes(
            IEnumerable<IShape> shapes,
            Action<IShape> simpleShapeHandler)
        {
            if (shapes == null || simpleShapeHandler == null)
                return;

            // A null entry in the sequence is skipped by ProcessShape's own null check.
            foreach (IShape shape in shapes)
            {
                ShapeTraverse.ProcessShape(shape, simpleShapeHandler);
            }
        }

        public static void ProcessShapes(
            IEnumerable<IShape> shapes,
            Action<IShape> simpleShapeHandler,
            Func<IShape, bool> groupShapeHandler)
        {
            if (shapes == null || simpleShapeHandler == null || groupShapeHandler == null)
                return;

            foreach (IShape shape in shapes)
            {
                ShapeTraverse.ProcessShape(shape, simpleShapeHandler, groupShapeHandler);
            }
        }

        public static bool TestShape(IShape shape, Func<IShape, bool> tester)
        {
            bool result = false;
            if (shape == null || tester == null)
                return result;

            // A group is true if any leaf in it, at any depth, passes; an empty group is false.
            if (shape is ShapeGroup)
                return TestGroupShape(shape as ShapeGroup, tester);
            else
                return tester(shape);
        }

        public static bool TestShapes(
            IEnumerable<IShape> shapes, Func<IShape, bool> tester)
        {
            bool result = false;
            if (shapes == null || tester == null)
                return result;

            // Stops at the first shape that tests true, so the tester is not called on later
            // shapes.
            foreach (var item in shapes)
            {
                if (ShapeTraverse.TestShape(item, tester))
                {
                    result = true;
                    break;
                }
            }

            return result;
        }

        public static IShape FindShape(
            IEnumerable<IShape> shapes, Func<IShape, bool> finder)
        {
            IShape result = null;
            if (shapes == null || finder == null)
                return null;

            foreach (var item in shapes)
            {
                // Each item, group or leaf, is searched through the single-shape overload, and the
                // first non-null result ends the loop.
                IShape temp = ShapeTraverse.FindShape(item, finder);
                if (temp != null)
                {
                    result = temp;
                    break;
                }
            }

            return result;
        }

        public static IShape FindShape(IShape shape, Func<IShape, bool> finder)
        {
            IShape result = null;
            if (shape == null || finder == null)
                return null;

            if (shape is ShapeGroup)
            {
                result = FindInGroupShape(shape as ShapeGroup, finder);
            }
            else
            {
                if (finder(shape))
                    result = shape;
            }

            return result;
        }

        /// <summary>
        /// The group handler runs on this group before its children, and on each nested group when
        /// it is reached; returning true skips that group's whole subtree, so in the G example a
        /// handler that is true for H yields only A and D.
        /// </summary>
        private static void ProcessGroupShape(
            ShapeGroup shape,
            Action<IShape> simpleShapeHandler,
            Func<IShape, bool> groupShapeHandler = null)
        {
            if (shape == null)
                return;

            bool handled = false;
            if (groupShapeHandler != null)
            {
                handled = groupShapeHandler(shape);
            }

            if (handled)
                return;

            foreach (var item in shape)
            {
                // Children are reached through each item's Shape property.
                IShape childShape = item.Shape;
                if (childShape is ShapeGroup)
                {
                    ProcessGroupShape(childShape as ShapeGroup,
                        simpleShapeHandler, groupShapeHandler);
                }
                else
                {
                    simpleShapeHandler(childShape);
                }
            }
        }

        private static bool TestGroupShape(
            ShapeGroup shape, Func<IShape, bool> tester)
        {
            bool result = false;
            if (shape == null)
                return false;

            foreach (var item in shape)
            {
                IShape childShape = item.Shape;
                bool temp = false;
                if (childShape is ShapeGroup)
                {
                    temp = TestGroupShape(childShape as ShapeGroup, tester);
                }
                else
                {
                    temp = tester(childShape);
                }
                if (temp)
                {
                    result = true;
                    break;
                }
            }

            return result;
        }

        private static IShape FindInGroupShape(
            ShapeGroup shape, Func<IShape, bool> finder)
        {
            IShape result = null;
            if (shape == null)
                return null;

            // result is overwritten by each nested group search and set for a leaf only on a
            // match, so it is non-null only after a hit, and the break returns the first match in
            // depth-first order.
            foreach (var item in shape)
            {
                IShape childShape = item.Shape;
                if (childShape is ShapeGroup)
                {
                    result = FindInGroupShape(childShape as ShapeGroup, finder);
                }
                else
                {
                    if (finder(childShape))
                        result = childShape;
                }

                if (result != null)
                    break;
            }

            return result;
        }
    }
}
