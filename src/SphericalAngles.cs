using System;

namespace Brimeto.Ssi
{
    /// <summary>
    /// A pair of spherical angles in radian, ordered by the horizontal angle, then the vertical angle.
    /// </summary>
    public struct SphericalAngles : IComparable<SphericalAngles>
    {
        /// <summary>Initializes a new instance of the <see cref="SphericalAngles"/> struct.</summary>
        /// <param name="horizontalAngle">The horizontal angle in radian.</param>
        /// <param name="verticalAngle">The vertical angle in radian.</param>
        public SphericalAngles(double horizontalAngle, double verticalAngle)
        {
            HorizontalAngle = horizontalAngle;
            VerticalAngle = verticalAngle;
        }

        /// <summary>
        /// Gets the horizontal angle in radian.
        /// </summary>
        public double HorizontalAngle { get; }

        /// <summary>
        /// Gets the vertical angle in radian.
        /// </summary>
        public double VerticalAngle { get; }

        #region -------------- IComparable --------------

        /// <summary>
        /// Compares the horizontal angles, and the vertical angles where the horizontal ones are equal.
        /// </summary>
        public int CompareTo(SphericalAngles other)
        {
            var horizontal = HorizontalAngle.CompareTo(other.HorizontalAngle);
            // The horizontal angle decides and the vertical angle only breaks ties, so (0.001,
            // 0.02) sorts before (0.002, 0.001). Double.CompareTo ranks NaN below every number and
            // equal to NaN.
            return horizontal != 0 ? horizontal : VerticalAngle.CompareTo(other.VerticalAngle);
        }

        #endregion ----------- IComparable --------------
    }
}
