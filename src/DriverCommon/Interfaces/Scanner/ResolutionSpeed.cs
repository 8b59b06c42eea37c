/*
 * Holds a speed resolution as a measuring frequency and a vertical speed, each validated against
 * its own minimum and maximum; equality compares both current values.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Brimeto.Ssi.Interfaces.Scanner;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Scanner
{
    public class ResolutionSpeed : IResolutionSpeed
    {
        /// <summary>
        /// The starting values 1 and 0.1 are assigned directly rather than through the checked
        /// setters, so they are not tested against the bounds given to the constructor.
        /// </summary>
        private double _frequency = 1;
        private double _vspeed = 0.1;

        /// <summary>
        /// The default maximum of 100 applies only with the parameterless constructor; the other
        /// constructor overwrites it. The minimums have no initializer and default to 0.
        /// </summary>
        public virtual double FrequencyMax { get; } = 100;
        public virtual double VerticalSpeedMax { get; } = 100;

        protected ResolutionSpeed(double frequencyMin, double frequencyMax, double vspeedMin, double vspeedMax)
        {
            FrequencyMin = frequencyMin;
            FrequencyMax = frequencyMax;
            VerticalSpeedMin = vspeedMin;
            VerticalSpeedMax = vspeedMax;
        }

        protected ResolutionSpeed() 
        {
        }
        #region --------------- IResolution ---------------

        /// <see cref="IResolutionSpeed"/>
        public virtual ResolutionType ResolutionType => ResolutionType.ResolutionSpeed;
        #endregion ------------ IResolution ---------------

        #region --------------- IResolutionSpeed ---------------

        /// <see cref="IResolutionSpeed"/>
        public virtual double Frequency
        {
            get { return _frequency; }
            set
            {
                // Both checks are inclusive and read the virtual bound properties, so with bounds
                // 0 and 100 a value of 100 is accepted and 100.5 throws.
                if (value < FrequencyMin)
                    throw new ArgumentOutOfRangeException("value", "Lower than minimal value.");
                if (value > FrequencyMax)
                    throw new ArgumentOutOfRangeException("value", "Greater than maximal value.");
                _frequency = value;
            }
        }

        /// <see cref="IResolutionSpeed"/>
        public virtual double FrequencyMin { get; }

        /// <see cref="IResolutionSpeed"/>
        public virtual double VerticalSpeed
        {
            get { return _vspeed; }
            set
            {
                if (value < VerticalSpeedMin)
                    throw new ArgumentOutOfRangeException("value", "Lower than minimal value.");
                if (value > VerticalSpeedMax)
                    throw new ArgumentOutOfRangeException("value", "Greater than maximal value.");
                _vspeed = value;
            }
        }

        /// <see cref="IResolutionSpeed"/>
        public virtual double VerticalSpeedMin { get; }

        #endregion ------------ IResolutionSpeed ---------------

        #region -------------- IEquatable --------------

        public bool Equals(IScanResolution other)
        {
            if (other == null) return false;
            if (!(other is IResolutionSpeed)) return false;

            // Each pair must differ by less than double.Epsilon, which in practice requires both
            // frequency and vertical speed to be exactly equal.
            return ((Math.Abs(this.Frequency - ((IResolutionSpeed)other).Frequency) < double.Epsilon) &&
                    (Math.Abs(this.VerticalSpeed - ((IResolutionSpeed)other).VerticalSpeed) < double.Epsilon));
        }

        #endregion ----------- IEquatable --------------
    }
}
