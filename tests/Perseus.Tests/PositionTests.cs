/*
 * Checks how Position handles its axes: a NaN length is left out of AvailableAxes, a negative
 * rotation is wrapped to a positive angle, Abs and Copy keep or drop axes, and ToString prints the
 * set axes in metres.
 */
using System;
using Rendario.Applications.Perseus.Project;
using Rendario.Applications.SAL;
using Rendario.Types;
using Xunit;

namespace Perseus.Tests
{
    public class PositionTests
    {
        [Fact]
        public void AxesAreNormalisedCountedAndCopied()
        {
            // Y gets NaN, so the mask below must leave out Y but count the other five axes.
            var position = new Position();
            position.X = new Length(-3, LinearUnit.Micrometers);
            position.Y = new Length(double.NaN);
            position.Z = new Length(4, LinearUnit.Millimeters);
            position.R = new Angle(-Math.PI / 2);
            position.AT = new Angle(0.1);
            position.BT = new Angle(0.2);

            // -π/2 comes back as 3π/2, one full turn higher.
            Assert.Equal(3 * Math.PI / 2, position.R.Value, 12);
            Assert.Equal(StageAxisMask.X | StageAxisMask.Z | StageAxisMask.R | StageAxisMask.AT | StageAxisMask.BT, position.AvailableAxes);

            // Abs leaves R as it is, and an absent Y stays absent.
            var abs = Position.Abs(position);
            Assert.Equal(3e-6, abs.X.Value, 15);
            Assert.Equal(position.R, abs.R);
            Assert.False(abs.HasY);

            Assert.Equal(position.AvailableAxes, position.Copy().AvailableAxes);
            // (true, false) drops AT and BT, while (false, true) drops Z instead.
            Assert.Equal(StageAxisMask.X | StageAxisMask.Z | StageAxisMask.R, position.Copy(true, false).AvailableAxes);
            Assert.Equal(StageAxisMask.X | StageAxisMask.R | StageAxisMask.AT | StageAxisMask.BT, position.Copy(false, true).AvailableAxes);
        }

        [Fact]
        public void ToStringPrintsWholeNanometers()
        {
            var position = new Position
            {
                X = new Length(2, LinearUnit.Micrometers),
                Y = new Length(-1, LinearUnit.Micrometers)
            };
            // Whole values print bare, while 1.5 µm below gets three decimals.
            Assert.Equal("{x:2e-6 y:-1e-6}", position.ToString());

            var fraction = new Position { X = new Length(1.5, LinearUnit.Micrometers) };
            Assert.Equal("{x:1.500e-6}", fraction.ToString());
        }
    }
}
