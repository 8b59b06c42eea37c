using System;
using Brimeto.Ssi;
using Brimeto.Ssi.DriverCommon.Interfaces.Scanner;
using Brimeto.Ssi.Interfaces.Scanner;
using Xunit;

namespace Brimeto.Ssi.DriverCommon.Tests
{
    public class ResolutionTests
    {
        private class Spatial : ResolutionSpatial
        {
            public Spatial() : base(0.001, 0.1) { }
        }

        private class Speed : ResolutionSpeed
        {
            /// <summary>
            /// The tests below treat these as a frequency from 10 to 50 and a vertical speed from
            /// 0.5 to 5.
            /// </summary>
            public Speed() : base(10, 50, 0.5, 5) { }
        }

        /// <summary>
        /// ResolutionTimeBased's constructors are protected, so the test subclasses it, with bounds
        /// of 1 s to 10 min.
        /// </summary>
        private class TimeBased : ResolutionTimeBased
        {
            public TimeBased() : base(TimeSpan.FromSeconds(1), TimeSpan.FromMinutes(10)) { }
        }

        private static readonly SphericalAngles Min = new SphericalAngles(0.001, 0.001);
        private static readonly SphericalAngles Max = new SphericalAngles(0.01, 0.01);

        /// <summary>
        /// Entry 0 is the minimum and entry 1 the maximum. High narrows the maximum to 0.002 on
        /// both axes.
        /// </summary>
        private static SphericalAngles[] AngularTable(PresetType preset) =>
            preset == PresetType.High ? new[] { Min, new SphericalAngles(0.002, 0.002) } : new[] { Min, Max };

        /// <summary>
        /// High yields a frequency of 200, which the preset speed test expects to be refused.
        /// </summary>
        private static Tuple<double, double> SpeedTable(PresetType preset) =>
            preset == PresetType.High ? Tuple.Create(200.0, 1.0) : Tuple.Create(20.0, 1.0);

        [Fact]
        public void Angular_KeepsIntervalInsideBoundsAndComparesIntervals()
        {
            // 0.005 and 0.002 both lie between 0.001 and 0.01 on their axes.
            var resolution = new ResolutionAngular(Min, Max) { IntervalInRadian = new SphericalAngles(0.005, 0.002) };
            var other = new ResolutionAngular(Min, Max) { IntervalInRadian = new SphericalAngles(0.005, 0.002) };

            Assert.Equal(0.005, resolution.IntervalInRadian.HorizontalAngle);
            Assert.True(resolution.Equals(other));
            // Only the vertical angle changes, which shows that both angles take part in the
            // comparison.
            other.IntervalInRadian = new SphericalAngles(0.005, 0.003);
            Assert.False(resolution.Equals(other));
        }

        /// <summary>
        /// Each row breaks one bound on one axis: horizontal under, vertical under, horizontal
        /// over, vertical over.
        /// </summary>
        [Theory]
        [InlineData(0.0005, 0.005)]
        [InlineData(0.001, 0.0005)]
        [InlineData(0.02, 0.005)]
        [InlineData(0.01, 0.02)]
        public void Angular_RefusesIntervalUnderMinimumOrOverMaximum(double horizontal, double vertical)
        {
            var resolution = new ResolutionAngular(Min, Max);

            Assert.Throws<ArgumentOutOfRangeException>(() =>
                resolution.IntervalInRadian = new SphericalAngles(horizontal, vertical));
            // A refused value leaves the interval at the maximum it starts with.
            Assert.Equal(Max, resolution.IntervalInRadian);
        }

        [Fact]
        public void Spatial_KeepsIntervalInsideBoundsAndComparesIntervals()
        {
            var resolution = new Spatial { IntervalInMeter = 0.05 };

            Assert.Equal(0.05, resolution.IntervalInMeter);
            Assert.Throws<ArgumentOutOfRangeException>(() => resolution.IntervalInMeter = 0.0001);
            Assert.Throws<ArgumentOutOfRangeException>(() => resolution.IntervalInMeter = 1);
            Assert.True(resolution.Equals(new Spatial { IntervalInMeter = 0.05 }));
            Assert.False(resolution.Equals(new Spatial { IntervalInMeter = 0.06 }));
        }

        [Fact]
        public void Speed_KeepsFrequencyAndVerticalSpeedInsideBoundsAndComparesBoth()
        {
            var resolution = new Speed { Frequency = 20, VerticalSpeed = 1 };

            Assert.Equal(20, resolution.Frequency);
            Assert.Equal(1, resolution.VerticalSpeed);
            Assert.Throws<ArgumentOutOfRangeException>(() => resolution.Frequency = 5);
            Assert.Throws<ArgumentOutOfRangeException>(() => resolution.Frequency = 60);
            Assert.Throws<ArgumentOutOfRangeException>(() => resolution.VerticalSpeed = 0.1);
            Assert.Throws<ArgumentOutOfRangeException>(() => resolution.VerticalSpeed = 6);
            Assert.True(resolution.Equals(new Speed { Frequency = 20, VerticalSpeed = 1 }));
            Assert.False(resolution.Equals(new Speed { Frequency = 30, VerticalSpeed = 1 }));
            Assert.False(resolution.Equals(new Speed { Frequency = 20, VerticalSpeed = 2 }));
        }

        [Fact]
        public void TimeBased_KeepsTimeLimitInsideBoundsAndComparesIt()
        {
            var resolution = new TimeBased { TimeLimit = TimeSpan.FromMinutes(2) };

            Assert.Equal(TimeSpan.FromMinutes(2), resolution.TimeLimit);
            Assert.Throws<ArgumentOutOfRangeException>(() => resolution.TimeLimit = TimeSpan.Zero);
            Assert.Throws<ArgumentOutOfRangeException>(() => resolution.TimeLimit = TimeSpan.FromHours(1));
            Assert.True(resolution.Equals(new TimeBased { TimeLimit = TimeSpan.FromMinutes(2) }));
            Assert.False(resolution.Equals(new TimeBased { TimeLimit = TimeSpan.FromMinutes(3) }));
        }

        [Fact]
        public void PresetSpeed_TakesSpeedsFromTheTableAndComparesPresetAndType()
        {
            var presets = new[] { PresetType.Low, PresetType.Medium, PresetType.High };
            var resolution = new ResolutionPresetSpeed(PresetType.Low, presets, SpeedTable);

            Assert.Equal(20, resolution.Frequency);
            Assert.Equal(1, resolution.VerticalSpeed);
            // The refused preset leaves Low in place, as the next assertion checks.
            Assert.Throws<ArgumentOutOfRangeException>(() => resolution.PresetType = PresetType.High);
            Assert.Equal(PresetType.Low, resolution.PresetType);
            Assert.True(resolution.Equals(new ResolutionPresetSpeed(PresetType.Low, presets, SpeedTable)));
            Assert.False(resolution.Equals(new ResolutionPresetSpeed(PresetType.Medium, presets, SpeedTable)));
            // Equal frequency and speed are not enough, because the resolution types differ.
            Assert.False(resolution.Equals(new Speed { Frequency = 20, VerticalSpeed = 1 }));
        }

        [Fact]
        public void PresetAngular_TakesBoundsFromTheTableAndComparesPresets()
        {
            var presets = new[] { PresetType.Low, PresetType.Medium, PresetType.High };
            var resolution = new ResolutionPresetAngular(PresetType.Low, presets, AngularTable);

            // Switching presets rewrites the minimum, the maximum and the interval from the table.
            resolution.PresetType = PresetType.High;

            Assert.Equal(Min, resolution.ResolutionMin);
            Assert.Equal(new SphericalAngles(0.002, 0.002), resolution.ResolutionMax);
            Assert.Equal(resolution.ResolutionMax, resolution.IntervalInRadian);
            // Max is 0.01, above High's maximum of 0.002.
            Assert.Throws<ArgumentOutOfRangeException>(() => resolution.IntervalInRadian = Max);
            Assert.True(resolution.Equals(new ResolutionPresetAngular(PresetType.High, presets, AngularTable)));
            // This has the same interval as the High resolution, so only the preset tells them
            // apart.
            var medium = new ResolutionPresetAngular(PresetType.Medium, presets, AngularTable)
                { IntervalInRadian = new SphericalAngles(0.002, 0.002) };
            Assert.False(resolution.Equals(medium));
        }
    }
}
