using System.Collections.Generic;

namespace Brimeto.Ssi.Interfaces.Scanner
{
    /// <summary>
    /// A resolution chosen from the presets of the scanner.
    /// </summary>
    public interface IResolutionPreset : IScanResolution
    {
        /// <summary>
        /// Gets the presets the scanner supports.
        /// </summary>
        IEnumerable<PresetType> ListSupportedPresetTypes { get; }

        /// <summary>
        /// Gets or sets the chosen preset.
        /// </summary>
        PresetType PresetType { get; set; }

        /// <summary>
        /// Gets the sub-levels the scanner supports.
        /// </summary>
        IEnumerable<int> ListSupportedSubLevel { get; }

        /// <summary>
        /// Gets or sets the chosen sub-level.
        /// </summary>
        int SubLevel { get; set; }
    }
}
