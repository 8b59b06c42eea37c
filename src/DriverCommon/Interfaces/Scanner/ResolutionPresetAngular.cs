/*
 * Ties an angular resolution to a preset: choosing a preset calls the supplied lookup, which
 * returns the minimum and maximum angles, and resets the interval to the maximum. Sub-levels are
 * listed as only 1, but the SubLevel setter stores any value without checks. Equality first
 * requires the same resolution type and preset, then falls back to the angular interval
 * comparison.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Brimeto.Ssi.Interfaces.Scanner;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Scanner
{
    /// <summary>
    /// Resolution for angular based preset types.
    /// </summary>
    public class ResolutionPresetAngular : ResolutionAngular, IResolutionPreset
    {
        private IEnumerable<PresetType> _supportedPresets;

        private IEnumerable<int> _supportedSubLevel;
        
        private PresetType _presetType;

        /// <summary>
        /// Must return at least two entries, index 0 the minimum and index 1 the maximum; a shorter
        /// array makes the PresetType setter throw IndexOutOfRangeException.
        /// </summary>
        private Func<PresetType, SphericalAngles[]> _getPresetAngular;

        private int _subLevel;

        public ResolutionPresetAngular(PresetType presetType, IEnumerable<PresetType> supportedPresets, Func<PresetType, SphericalAngles[]> getPresetAngular)
        {
            _supportedPresets = supportedPresets;
            _supportedSubLevel = new List<int> {1}; // Max resolution is sub-level 1
            _subLevel = 1; // Default is full resolution
            _getPresetAngular = getPresetAngular;
            // Setting the preset last fills the bounds and the interval, which the base default
            // constructor leaves unset.
            PresetType = presetType;
        }

        #region --------------- IResolution ---------------

        /// <see cref="IResolutionPreset" />
        public override ResolutionType ResolutionType => ResolutionType.ResolutionPreset;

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
                // The lookup runs before any field changes, so if it throws, the previous preset
                // and angles stay as they were. The fields are then written directly, skipping the
                // IntervalInRadian range check.
                var resolutions = _getPresetAngular(value);
                _resolutionMin = resolutions[0];
                _resolutionMax = resolutions[1];
                _resolution = resolutions[1];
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

            if (!(other  is IResolutionPreset ) ||
                 (other as IResolutionPreset).PresetType != this.PresetType)
                return false;

            return base.Equals(other);
        }

        #endregion ------------------ IEquatable ------------------------
    }
}
