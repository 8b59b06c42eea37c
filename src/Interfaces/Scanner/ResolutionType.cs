namespace Brimeto.Ssi.Interfaces.Scanner
{
    /// <summary>
    /// The kind of a scan resolution.
    /// </summary>
    public enum ResolutionType
    {
        /// <summary>An angular interval between points.</summary>
        ResolutionAngular,

        /// <summary>A spatial interval between points.</summary>
        ResolutionSpatial,

        /// <summary>A measurement frequency and vertical speed.</summary>
        ResolutionSpeed,

        /// <summary>A time limit.</summary>
        ResolutionTimeBased,

        /// <summary>An angular preset.</summary>
        ResolutionPreset,

        /// <summary>A speed preset.</summary>
        ResolutionPresetSpeed
    }
}
