/*
 * Tests the Preferences dialog end to end: values set on its properties show up in its controls,
 * and edits made in the controls come back through the properties after OK. The Shown handler does
 * the typing and clicks OK, which ends the modal ShowDialog call.
 */
using System.Windows.Forms;
using Xunit;

namespace HP25LP.Tests
{
    public class PreferencesTests
    {
        /// <summary>
        /// Shows the dialog modally, types initValue into Init RAM Value, ticks Show Code and
        /// clicks OK.
        /// </summary>
        static Preferences Use(string initValue)
        {
            Preferences prefs = new Preferences();
            prefs.InitRAMValue = 0x1F;
            prefs.ToolTips = true;
            prefs.Shown += delegate
            {
                TextBox init = (TextBox)prefs.Controls.Find("textBoxInitValue", true)[0];
                // 0x1F appears as lowercase hex without a prefix.
                Assert.Equal("1f", init.Text);
                Assert.True(((CheckBox)prefs.Controls.Find("checkBoxToolTips", true)[0]).Checked);
                init.Focus();
                init.Text = initValue;
                ((CheckBox)prefs.Controls.Find("checkBoxShowCode", true)[0]).Checked = true;
                Button ok = (Button)prefs.Controls.Find("buttonOK", true)[0];
                ok.Focus();
                ok.PerformClick();
            };
            // ShowDialog returns only after the Shown handler's OK click, so its result must be
            // OK.
            Assert.Equal(DialogResult.OK, prefs.ShowDialog());
            return prefs;
        }

        [Fact]
        public void ValuesGoInAndComeOut()
        {
            Preferences prefs = Use("a5");
            Assert.Equal(0xA5, prefs.InitRAMValue);
            Assert.True(prefs.ShowCode);
            Assert.True(prefs.ToolTips);
            Assert.False(prefs.AutoRun);
        }

        [Fact]
        public void BadInitRAMValueKeepsTheOldOne()
        {
            // 100 is 256, too big for a byte, and zz is not hex; both leave the value set before
            // showing.
            Assert.Equal(0x1F, Use("100").InitRAMValue);
            Assert.Equal(0x1F, Use("zz").InitRAMValue);
        }
    }
}
