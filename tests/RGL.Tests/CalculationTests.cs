/*
 * Checks each calculation with fixed inputs, comparing doubles to nine decimal places. Where a
 * test reads shared static values, it first sets them with its own calls.
 */
using System;
using Xunit;

namespace RGL.Tests
{
    // One class: Recorder and SensibleHeat hold shared static state, so these run one at a time.
    public class CalculationTests
    {
        [Fact]
        public void NaturalOpening_HoleHeat()
        {
            // calNatural_Click: getHeatFlux(speed2, deltaT2) * Hole_Area2
            double holeHeat = Heat_flux.getHeatFlux(2, 10) * 0.01;

            // 1.169 × 1005 × 2 × 10 = 23496.9 W/m2, times 0.01 m2 gives about 234.97 W.
            Assert.Equal(1.169 * 1005 * 2 * 10 * 0.01, holeHeat, 9);
        }

        [Fact]
        public void NaturalSealed_ReadsPowerRecordedByFlowRate()
        {
            // Return value ignored; the call only serves to set Recorder.FlowRate to 60 W.
            Recorder.ConvertMaxflowFormatHr(60, 10, 1.169, 1005);

            // calNatural_Click: 0.1 m cube, case area 0.06 m2, case 50 C, environment 25 C
            double flux = Heat_flux.getSurfaceHeatFlux("0.06", Recorder.FlowRate);
            // 60 W / 0.06 m2 = 1000 W/m2.
            Assert.Equal(1000, flux, 9);
            Assert.Equal(323.15, Recorder.ConverseTemp(50), 9);
            Assert.Equal(40, Recorder.getCase_Cofficient(50, 25, 0.01, flux), 9);

            Tuple<double, double, double> density = Recorder.SurfacePowerDensityFormula(flux, 0.1, 0.1, 0.1);
            // 60000 W/m3 divided by the cubic inches in a cubic metre.
            Assert.Equal(60000 / 61023.744, density.Item1, 9);
            Assert.Equal(60, density.Item2, 9);
            Assert.Equal(60000, density.Item3, 9);
        }

        [Fact]
        public void FlowRate_CpAndPower_FourUnitsAgree()
        {
            // calFlow1_Click with Cp and Power
            SensibleHeat.getSensibleHeatByDeltaT("1005", "100");
            // The parsed power replaces the sensible heat that getSensibleHeat had stored.
            Assert.Equal(100, SensibleHeat.power);

            double min = Recorder.ConvertMaxflowFormatMin(SensibleHeat.power, SensibleHeat.deltaT, 1.169, SensibleHeat.cp);
            // 1.169 × 1005 × 5/9 ≈ 652.7, so 100 W gives about 0.1532 m3/s, about 9.19 m3/min.
            Assert.Equal(100 / (1.169 * 1005 * 5.0 / 9) * 60, min, 9);
            Assert.Equal(min, SensibleHeat.getFlowRate(SensibleHeat.power, SensibleHeat.deltaT, 1.169, SensibleHeat.cp), 9);
            Assert.Equal(min * 60, Recorder.ConvertMaxflowFormatHr(SensibleHeat.power, SensibleHeat.deltaT, 1.169, SensibleHeat.cp), 9);
            Assert.Equal(min / 0.0283168, Recorder.ConvertMaxflowFormatCFM(SensibleHeat.power, SensibleHeat.deltaT, 1.169, SensibleHeat.cp), 9);
            Assert.Equal(min * 1000, Recorder.ConvertMaxflowFormatLPM(SensibleHeat.power, SensibleHeat.deltaT, 1.169, SensibleHeat.cp), 9);
        }

        [Fact]
        public void FlowRate_CpOnly_RaisesOneDegreeF()
        {
            // calFlow1_Click / calFlow3_Click with Cp only
            SensibleHeat.getSensibleHeat(1005);

            // 5/9 = 0.5555… rounds to 0.556.
            Assert.Equal(0.556, Math.Round(SensibleHeat.deltaT, 3));
            Assert.Equal(1005 * 5.0 / 9, SensibleHeat.sensibleHeat, 9);
            Assert.Equal(SensibleHeat.sensibleHeat, SensibleHeat.power);
            // With power = cp·ΔT, cp and ΔT cancel, leaving 60 / 1.169 ≈ 51.33 m3/min.
            Assert.Equal(60 / 1.169, Recorder.ConvertMaxflowFormatMin(SensibleHeat.sensibleHeat, SensibleHeat.deltaT, 1.169, SensibleHeat.cp), 9);
        }

        /// <summary>
        /// An empty power string makes double.Parse throw after cp has been parsed.
        /// </summary>
        [Fact]
        public void FlowRate_TextThatIsNoNumber_Throws()
        {
            // calFlow2_Click with Cp but Delta T left empty
            Assert.Throws<FormatException>(() => SensibleHeat.getSensibleHeatByDeltaT("1005", ""));
        }
    }
}
