/*
 * Holds an angular scan resolution as spherical angles kept between a minimum and a maximum, with
 * equality based on the current interval alone.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Brimeto.Ssi.Interfaces.Scanner;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Scanner
{
    public class ResolutionAngular : IResolutionAngular
    {
        protected SphericalAngles _resolutionMin;

        protected SphericalAngles _resolutionMax;

        protected SphericalAngles _resolution;

        /// <summary>
        /// The interval starts at the maximum and goes through the checked setter, so construction
        /// throws if resolutionMin compares greater than resolutionMax.
        /// </summary>
        public ResolutionAngular(SphericalAngles resolutionMin, SphericalAngles resolutionMax)
        {
            _resolutionMin = resolutionMin;
            _resolutionMax = resolutionMax;

            IntervalInRadian = resolutionMax;             
        }

        /// <summary>
        /// All fields stay at their defaults until a derived class fills them.
        /// </summary>
        public ResolutionAngular()
        {
        }

        public virtual ResolutionType ResolutionType => ResolutionType.ResolutionAngular;

        public virtual SphericalAngles IntervalInRadian
        {
            get { return _resolution; }
            set
            {
                // Bounds are inclusive and are read through the virtual properties, so overriding
                // either bound changes what is accepted.
                if (value.CompareTo(ResolutionMin) < 0)
                    throw new ArgumentOutOfRangeException("value", "Angular resolution lower than minimal value.");
                if (value.CompareTo(ResolutionMax) > 0)
                    throw new ArgumentOutOfRangeException("value", "Angular resolution greater than maximal value.");
                _resolution = value;
            }
        }

        public virtual SphericalAngles ResolutionMin => _resolutionMin;

        public virtual SphericalAngles ResolutionMax => _resolutionMax;

        public bool Equals(IScanResolution other)
        {
            if (other == null) return false;
            if (! (other is IResolutionAngular )) return false;

            // Both angles must differ by less than double.Epsilon, so in practice only exactly
            // equal angles match; the bounds are not compared.
            if (Math.Abs(this.IntervalInRadian.HorizontalAngle - ((other as IResolutionAngular).IntervalInRadian.HorizontalAngle))
                < double.Epsilon)
                if (Math.Abs(this.IntervalInRadian.VerticalAngle - ((other as IResolutionAngular).IntervalInRadian.VerticalAngle))
                    < double.Epsilon)
                    return true;
            return false;
        }
    }
}
