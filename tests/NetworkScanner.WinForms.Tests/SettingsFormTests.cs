/*
 * Builds the WinForms settings dialog with known values, shows it and clicks a button found by its
 * caption. OK must copy the control values into the properties.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace NetworkScanner.WinForms.Tests
{
    /// <summary>Needs an X display (xvfb-run).</summary>
    public class SettingsFormTests
    {
        static SettingsForm Click(string button)
        {
            var form = new SettingsForm(8080, 2000, 5000, 3, 20, 100, true);
            form.Show();
            // Show comes first because PerformClick does nothing on a control that cannot be
            // selected, as an unshown one cannot.
            form.Controls.OfType<Button>().Single(b => b.Text == button).PerformClick();
            return form;
        }

        static object[] Values(SettingsForm form) => new object[]
        {
            form.ScanPort, form.ConnectTimeout, form.ReceiveTimeout, form.MaxRetries, form.MaxConcurrent, form.InitialDelay, form.EnableDebugLog
        };

        [Fact]
        public void OkFillsThePropertiesFromTheControls()
        {
            var form = Click("确定");
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal(new object[] { 8080, 2000, 5000, 3, 20, 100, true }, Values(form));
        }

        [Fact]
        public void CancelLeavesTheDefaults()
        {
            var form = Click("取消");
            Assert.Equal(DialogResult.Cancel, form.DialogResult);
            // The constructor's values only fill the controls, so after Cancel every property
            // keeps its type default of zero or false.
            Assert.Equal(new object[] { 0, 0, 0, 0, 0, 0, false }, Values(form));
        }

        [Fact]
        public void AnInitialValueOutOfRangeThrows()
        {
            // Only the second argument differs from Click's values, and 100 is outside its allowed
            // range.
            Assert.Throws<ArgumentOutOfRangeException>(() => new SettingsForm(8080, 100, 5000, 3, 20, 100, true));
        }
    }
}
