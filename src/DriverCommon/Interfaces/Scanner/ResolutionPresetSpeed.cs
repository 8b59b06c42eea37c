/*
 * Ties a speed resolution to a preset: setting the preset calls the supplied lookup and copies its
 * pair into Frequency and VerticalSpeed through their range-checked setters. Only sub-level 0 is
 * listed, and SubLevel is just stored. Equality needs the same resolution type and preset before
 * comparing the two speeds.
 */
using System;
using System.Collections.Generic;
using Brimeto.Ssi.Interfaces.Scanner;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Scanner
{
    /// <summary>
    /// Resolution for speed based preset types
    /// </summary>
    public class ResolutionPresetSpeed : ResolutionSpeed, IResolutionPreset
    {
        private IEnumerable<PresetType> _supportedPresets;

        private IEnumerable<int> _supportedSubLevel;

        private PresetType _presetType;

        private int _subLevel;

        /// <summary>
        /// Item1 is the frequency and Item2 the vertical speed.
        /// </summary>
        private Func<PresetType, Tuple<double, double>> _getPresetSpeed;

        public ResolutionPresetSpeed(PresetType presetType, IEnumerable<PresetType> supportedPresets,
            Func<PresetType, Tuple< double, double >> getPresetSpeed) :
            base()
        {
            _supportedPresets = supportedPresets;
            _getPresetSpeed = getPresetSpeed;
            // The base default constructor leaves both minimums at 0 and both maximums at 100, so
            // each looked-up value must lie between 0 and 100 inclusive, or
            // ArgumentOutOfRangeException escapes the constructor. Because this runs before the
            // sub-level fields are set, a throw here stops construction.
            this.PresetType = presetType;         // To fetch speed values
            _supportedSubLevel = new List<int> { 0 };    // Sub-level not yet supported
            _subLevel = 0;                               // Use default sub-level
        }
        #region --------------- IResolution ---------------

        /// <see cref="IScanResolution"/>
        public override ResolutionType ResolutionType => ResolutionType.ResolutionPresetSpeed;

        #endregion ------------ IResolution ---------------

        #region --------------- IResolutionPreset ---------------

        /// <see cref="IResolutionPreset"/>
        public IEnumerable<PresetType> ListSupportedPresetTypes => _supportedPresets;

        /// <see cref="IResolutionPreset"/>
        public PresetType PresetType
        {
            get { return _presetType; }
            set
            {
                // Frequency is written before VerticalSpeed, and the preset last: if the vertical
                // speed is rejected, Frequency already holds the new value while PresetType keeps
                // the old one. Example: a lookup returning (50, 0.5) sets Frequency to 50 and
                // VerticalSpeed to 0.5.
                var speeds = _getPresetSpeed(value);
                this.Frequency = speeds.Item1;
                this.VerticalSpeed = speeds.Item2;
                _presetType = value;
            }
        }

        /// <see cref="IResolutionPreset"/>
        public IEnumerable<int> ListSupportedSubLevel => _supportedSubLevel;

        /// <see cref="IResolutionPreset"/>
        public int SubLevel
        {
            get
            {
                return _subLevel;
            }
            set
            {
                // Setting sub-level does not yet have an effect
                _subLevel = value;
            }
        }

        #endregion ------------ IResolutionPreset ---------------

        #region -------------------- IEquatable -----------------------

        public new bool Equals(IScanResolution other)
        {
            if (other == null)
                return false;

            if (other.ResolutionType != this.ResolutionType)
                return false;

            if (!(other is IResolutionPreset ) ||
                (other as IResolutionPreset).PresetType != this.PresetType)
                return false;

            return base.Equals(other);
        }

        #endregion ------------------ IEquatable ------------------------

    }
}
