using System.Drawing;
using minoTec.Interface;

namespace minoTec.Utility
{
    /// <summary>
    /// A utility lists general algorithms for 2D vector
    /// </summary>
    public class UtilVector2D
    {
        /// <summary>
        /// Add two vectors to get a new vector
        /// </summary>
        public static Vector2D AddVectors(Vector2D v0, Vector2D v1)
        {
            Vector2D vRet = new Vector2D();
            vRet.X = v0.X + v1.X;
            vRet.Y = v0.Y + v1.Y;

            return vRet;
        }

        /// <summary>
        /// Scale a vector to get a new vector with a scale ratio
        /// </summary>
        public static Vector2D ScaleVector(Vector2D v0, double scale)
        {
            Vector2D vRet = new Vector2D();
            vRet.X = v0.X * scale;
            vRet.Y = v0.Y * scale;

            return vRet;
        }

        /// <summary>
        /// Calculate dot product of two vectors
        /// </summary>
        public static double DotProduct(Vector2D v0, Vector2D v1)
        {
            return v0.X * v1.X + v0.Y * v1.Y;
        }

        /// <summary>
        /// Calculate difference of two vectors and get a new vector.
        /// </summary>
        public static Vector2D SubtractVectors(Vector2D v0, Vector2D v1)
        {
            Vector2D vRet = new Vector2D();
            vRet.X = v0.X - v1.X;
            vRet.Y = v0.Y - v1.Y;

            return vRet;
        }

        /// <summary>
        /// Compute the magitude (length of a vector).
        /// </summary>
        public static double VectorMagnitude(Vector2D v0)
        {
            double dLenSquared = VectorSquared(v0);
            if (dLenSquared > 0)
            {
                return System.Math.Sqrt(dLenSquared);
            }

            return 0;
        }

        /// <summary>
        /// Compute the magitude square
        /// NOTE: It's faster than the magnitude since no square root is needed.
        /// </summary>
        public static double VectorSquared(Vector2D v0)
        {
            return v0.X * v0.X + v0.Y * v0.Y;
        }

        /// <summary>
        /// Decompose a vector: vector A onto vector B 
        /// </summary>
        public static Projection ProjectAndResolve(Vector2D v0, Vector2D v1)
        {
            Projection PrRet = new Projection();

            // Calculate projection of vector v0 onto v1
            double dRatioFactor = DotProduct(v0, v1) / DotProduct(v1, v1);
            Vector2D vProj = new Vector2D();
            vProj.X = v1.X * dRatioFactor;
            vProj.Y = v1.Y * dRatioFactor;

            // Get component vectors which results in projection
            Vector2D vPerpProj = SubtractVectors(v0, vProj);

            // Compute lengths of projection and the component vector
            PrRet.lengthProjection = VectorMagnitude(vProj);
            PrRet.lengthPerpProjection = VectorMagnitude(vPerpProj);

            // Store the projection and the perpendicular component vectors
            PrRet.ttProjection.X = vProj.X;
            PrRet.ttProjection.Y = vProj.Y;

            PrRet.ttPerpProjection.X = vPerpProj.X;
            PrRet.ttPerpProjection.Y = vPerpProj.Y;

            return PrRet;
        }

        /// <summary>
        /// Calculate a normal to vector a along vector b, and return magnitude of normal.
        ///      A/|
        ///      / | normal   
        ///     /  |
        ///    |---|--B--->
        /// The lengh of normal is the distance from vector a to b
        /// </summary>
        public static double GetLengthOfNormal(Vector2D a, Vector2D b)
        {
            // Compute the projection ratio of a onto b
            double dRatioFactor = DotProduct(a, b) / DotProduct(b, b);
            Vector2D vProj = new Vector2D();
            vProj.X = b.X * dRatioFactor;
            vProj.Y = b.Y * dRatioFactor;

            // Finally, we get the normal
            return VectorMagnitude(SubtractVectors(a, vProj));
        }

        /// <summary>
        /// The square length of the normal of vector a to vector b.
        /// </summary>
        public static double GetLengthSqOfNormal(Vector2D a, Vector2D b)
        {
            // Compute the projection ratio of a onto b
            double dRatioFactor = DotProduct(a, b) / DotProduct(b, b);
            Vector2D vProj = new Vector2D();
            vProj.X = b.X * dRatioFactor;
            vProj.Y = b.Y * dRatioFactor;

            // Finally, we get the normal
            return VectorSquared(SubtractVectors(a, vProj));
        }

        /// <summary>
        /// Calculate a vector v from point pt0 to pt1
        /// </summary>
        public static Vector2D PointsVector2D(PointF pt0, PointF pt1)
        {
            Vector2D vRet = new Vector2D();
            vRet.X = pt1.X - pt0.X;
            vRet.Y = pt1.Y - pt0.Y;

            return vRet;
        }
        
        /// <summary>
        /// Hit test for a point to a line identified by 2 points. Returns the distance square from the point
        /// to the line, the dot product of the line vector with itself, and the dot product of the vector
        /// from the start point to the point with the line vector.
        /// </summary>
        public static void ProjectAndResolve(
            PointF pt0, PointF pt1, PointF ptM, out double fDistSq, out double fDPBB, out double fDPAB)
        {
            // All outputs start at zero, so a point that sits on either end reports distance 0
            // along with the two dot products.
            fDistSq = 0.0;
            fDPBB = 0.0;
            fDPAB = 0.0;
            Vector2D vB = PointsVector2D(pt0, pt1);
            Vector2D vAB = PointsVector2D(pt0, ptM);

            // No needs to go computing if the mouse point is the start or end point of the drawing line.
            fDistSq = 0.0;
            fDPBB = DotProduct(vB, vB);
            fDPAB = DotProduct(vAB, vB);
            if ((ptM.X != pt0.X || ptM.Y != pt0.Y) && (ptM.X != pt1.X || ptM.Y != pt1.Y) )
            {
                if (pt0.X == pt1.X && pt0.Y == pt1.Y)
                {
                    // If the distance start and end points identical, then distance
                    // from a point to that single point, which is also the line, 
                    // obviously is the distance from the current to the start point.
                    fDistSq = UtilGraphic.CalcDistSqForPoints(pt0, ptM);
                    // A zero-length line gives zero dot products so callers cannot divide by them.
                    fDPBB = 0.0;
                    fDPAB = 0.0;
                }
                else
                {
                    // Calculate the projection ratio
                    double dRatioFactor = fDPAB / fDPBB;
                    Vector2D vNormalProj = new Vector2D();
                    vNormalProj.X = vB.X * dRatioFactor;
                    vNormalProj.Y = vB.Y * dRatioFactor;

                    // Compute the normal on vector vB
                    Vector2D vNormal = SubtractVectors(vAB, vNormalProj);

                    // Finally, we get the normal as the distance from the drawing point to the drawn line.
                    fDistSq = VectorSquared(vNormal);
                }
            }
        }

        /// <summary>
        /// Hit test for a point to a line identified by 2 points, and return the distance
        /// from the point to the line.
        /// </summary>
        public static double DistToLine(PointF pt0, PointF pt1, PointF ptM)
        {
            double dDist = 0.0;

            // Calculate distance square to that segment.
            dDist = DistSqToLine(pt0, pt1, ptM);
            // Only positive squares are rooted, so zero and any NaN both come back as 0.
            if (dDist > 0)
            {
                return System.Math.Sqrt(dDist);
            }

            return 0.0;
        }

        /// <summary>
        /// Hit test for a point to a line identified by 2 points, and return the distance
        /// from the point to the line.
        /// </summary>
        public static double DistToLine(Point pt0, Point pt1, Point ptM)
        {
            double dDist = 0.0;

            // Calculate distance square to that segment.
            dDist = DistSqToLine(pt0, pt1, ptM);
            if (dDist > 0)
            {
                return System.Math.Sqrt(dDist);
            }

            return 0.0;
        }

        /// <summary>
        /// Hit test for a point to a line identified by 2 points, and return the distance square
        /// from the point to the line.
        /// </summary>
        public static double DistSqToLine(PointF pt0, PointF pt1, PointF ptM)
        {
            double dDistSq = 0.0;
            // An exact match on either end point skips the maths and gives zero.
            if ( (ptM.X == pt0.X && ptM.Y == pt0.Y) || (ptM.X == pt1.X && ptM.Y == pt1.Y))
            {
                return dDistSq;
            }

            // Equal end points would make the projection divide by zero, so the plain distance to
            // that point is used instead.
            if (pt0.X == pt1.X && pt0.Y == pt1.Y)
            {
                // If the distance start and end points identical, then distance
                // from a point to that single point, which is also the line, 
                // obviously is the distance from the current to the start point.
                return UtilGraphic.CalcDistSqForPoints( pt0, ptM );
            }

            // Vector from start segment of A to the ending for B.
            Vector2D vB = PointsVector2D(pt0, pt1);

            // Return the distance square to that segment.
            return GetLengthSqOfNormal( PointsVector2D(pt0, ptM), vB);
        }

        /// <summary>
        /// Hit test for a point to a line identified by 2 points, and return the distance square
        /// from the point to the line.
        /// </summary>
        public static double DistSqToLine(Point pt0, Point pt1, Point ptM)
        {
            double dDistSq = 0.0;
            // Whole-pixel overload; it follows the same rules as the PointF version.
            if ( (ptM.X == pt0.X && ptM.Y == pt0.Y) || (ptM.X == pt1.X && ptM.Y == pt1.Y))
            {
                return dDistSq;
            }

            if (pt0.X == pt1.X && pt0.Y == pt1.Y)
            {
                // If the distance start and end points identical, then distance
                // from a point to that single point, which is also the line, 
                // obviously is the distance from the current to the start point.
                return UtilGraphic.CalcDistSqForPoints( pt0, ptM );
            }

            // Vector from start segment of A to the ending for B.
            Vector2D vB = PointsVector2D(pt0, pt1);

            // Return the distance square to that segment.
            return GetLengthSqOfNormal( PointsVector2D(pt0, ptM), vB);
        }
        
    }
}
