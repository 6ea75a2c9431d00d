/*
 * Checks two custom controls on their own, without a form: CtrlSteward hides the managed panels
 * whose names lack a pattern and moves the remaining one up, and EingabeNumberGroupBox clamps its
 * value to its limits.
 */
using System.Windows.Forms;
using Xunit;
using VELSATO.Controls;

namespace VELSATO.Tests
{
    public class ControlsTests
    {
        [Fact]
        public void StewardShowsOnlyPanelsOfThePatternAndClosesTheGaps()
        {
            Panel host = new Panel();
            // The three panels are 30 high and spaced 36 apart, starting at 10.
            Panel smart = new Panel { Name = "pan_SMART_DD", Top = 10, Height = 30 };
            Panel cxone = new Panel { Name = "pan_CXONE_Print", Top = 46, Height = 30 };
            Panel eps = new Panel { Name = "pan_EPS3_Print", Top = 82, Height = 30 };
            CtrlSteward steward = new CtrlSteward { AlignControls = true, Visible = false };
            steward.ManagedControls = new string[] { "pan_SMART_DD", "pan_CXONE_Print", "pan_EPS3_Print" };
            // The steward is placed in the same parent as the panels it names in ManagedControls.
            host.Controls.AddRange(new Control[] { smart, cxone, eps, steward });

            steward.FilterPattern = "_EPS3_";
            steward.FilterControls();
            Assert.False(smart.Visible);
            Assert.False(cxone.Visible);
            Assert.True(eps.Visible);
            // eps moves from Top 82 up to 10, the top of the first managed panel, so no gap is
            // left above it.
            Assert.Equal(10, eps.Top);

            steward.FilterPattern = "_CXONE_";
            steward.FilterControls();
            Assert.True(cxone.Visible);
            Assert.False(eps.Visible);
            // With the new pattern, cxone moves from 46 up to the top slot at 10, and eps is
            // hidden again.
            Assert.Equal(10, cxone.Top);
        }

        [Fact]
        public void NumberBoxClampsValueToItsLimits()
        {
            EingabeNumberGroupBox box = new EingabeNumberGroupBox { MaxValue = 500, MinValue = -500 };
            // 600 is above MaxValue 500 and is stored as 500; -600 likewise becomes MinValue -500.
            box.Value = 600;
            Assert.Equal(500, box.Value);
            box.Value = -600;
            Assert.Equal(-500, box.Value);
        }
    }
}
