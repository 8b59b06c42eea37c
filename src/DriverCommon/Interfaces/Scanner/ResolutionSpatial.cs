/*
 * Holds a spatial scan resolution in meters, checked against a minimum and maximum fixed at
 * construction, with equality based on the interval alone.
 */
using System;
using Brimeto.Ssi.Interfaces.Scanner;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Scanner
{
    public class ResolutionSpatial : IResolutionSpatial
    {
        private readonly double _resolutionMin;

        private readonly double _resolutionMax;

        private double _resolution;

        protected ResolutionSpatial(double resolutionMin, double resolutionMax)
        {
            _resolutionMin = resolutionMin;
            _resolutionMax = resolutionMax;
        }

        /// <summary>
        /// With this constructor both bounds stay 0, so IntervalInMeter accepts only 0 unless a
        /// derived class overrides ResolutionMin or ResolutionMax.
        /// </summary>
        protected ResolutionSpatial()
        {
            
        }
        #region --------------- IResolution ---------------

        /// <see cref="IScanResolution"/>
        public ResolutionType ResolutionType => ResolutionType.ResolutionSpatial;

        #endregion ------------ IResolution ---------------

        #region --------------- IResolutionSpatial ---------------

        public virtual double IntervalInMeter
        {
            get { return _resolution; }
            set
            {
                // Bounds are inclusive: with limits 0.01 and 0.1, setting 0.05 or 0.1 is stored,
                // while 0.2 throws ArgumentOutOfRangeException.
                if (value < ResolutionMin)
                    throw new ArgumentOutOfRangeException("value", "Lower than minimal value.");
                if (value > ResolutionMax)
                    throw new ArgumentOutOfRangeException("value", "Greater than maximal value.");
                _resolution = value;
            }
        }

        public virtual double ResolutionMin => _resolutionMin;

        public virtual double ResolutionMax => _resolutionMax;

        #endregion ------------ IResolutionSpatial ---------------

        #region -------------- IEquatable --------------

        public bool Equals(IScanResolution other)
        {
            if (other == null) return false;
            if (!(other is IResolutionSpatial)) return false;

            // The difference must be below double.Epsilon, so only identical intervals match; the
            // other object's bounds and resolution type are not compared.
            return (Math.Abs(this.IntervalInMeter - (other as IResolutionSpatial).IntervalInMeter)
                        < double.Epsilon);
        }

        #endregion ------------- IEquatable --------------
    }
}
