namespace Brimeto.Ssi.Interfaces.Scanner
{
    /// <summary>
    /// The level of a resolution preset.
    /// </summary>
    public enum PresetType
    {
        /// <summary>Low resolution.</summary>
        Low,

        /// <summary>Medium resolution.</summary>
        Medium,

        /// <summary>High resolution.</summary>
        High
    }
}
