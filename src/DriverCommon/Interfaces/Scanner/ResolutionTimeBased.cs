/*
 * Holds a time-limited scan resolution: a duration kept within a minimum and maximum TimeSpan,
 * compared by duration alone.
 */
using System;
using Brimeto.Ssi.Interfaces.Scanner;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Scanner
{
    public class ResolutionTimeBased : IResolutionTimeBased
    {
        /// <summary>
        /// Without constructor arguments the range is zero to TimeSpan.MaxValue, so any
        /// non-negative duration is accepted and negative ones are rejected.
        /// </summary>
        private readonly TimeSpan _timeLimitMin = TimeSpan.Zero;
        private readonly TimeSpan _timeLimitMax = TimeSpan.MaxValue;
        /// <summary>
        /// Starts at zero, which is not checked against a minimum passed to the other constructor.
        /// </summary>
        private TimeSpan _duration = TimeSpan.Zero;

        protected ResolutionTimeBased(TimeSpan timeLimitMin, TimeSpan timeLimitMax)
        {
            _timeLimitMin = timeLimitMin;
            _timeLimitMax = timeLimitMax;
        }

        protected ResolutionTimeBased()
        {

        }
        #region --------------- IResolution ---------------
        
        /// <see cref="IScanResolution"/>
        public ResolutionType ResolutionType => ResolutionType.ResolutionTimeBased;

        #endregion ------------ IResolution ---------------

        #region --------------- IResolutionTimeBased ---------------

        /// <see cref="IResolutionTimeBased"/>
        public virtual TimeSpan TimeLimit
        {
            get { return _duration; }
            set
            {
                // Checks are inclusive and read the virtual TimeLimitMin and TimeLimitMax, so
                // overrides in a derived class change the allowed range; with limits of 1 and 10
                // minutes, 10 minutes is stored and 11 minutes throws.
                if (value < TimeLimitMin)
                    throw new ArgumentOutOfRangeException("value", "Lower than minimal value.");
                if (value > TimeLimitMax)
                    throw new ArgumentOutOfRangeException("value", "Greater than maximal value.");
                _duration = value;
            }
        }

        /// <see cref="IResolutionTimeBased"/>
        public virtual TimeSpan TimeLimitMin => _timeLimitMin;

        /// <see cref="IResolutionTimeBased"/>
        public virtual TimeSpan TimeLimitMax => _timeLimitMax;

        #endregion ------------ IResolutionTimeBased ---------------

        #region -------------- IEquatable --------------

        public bool Equals(IScanResolution other)
        {
            if (other == null) return false;
            if (!(other is IResolutionTimeBased)) return false;

            // TimeSpan equality is exact to the tick; the other object's limits are not compared.
            return (this.TimeLimit == (other as IResolutionTimeBased).TimeLimit);
        }

        #endregion ------------- IEquatable --------------
    }
}
