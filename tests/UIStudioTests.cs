/*
 * Tests the message catalogue by language, the rounding behind CDL and Dmin/Dmax text, the
 * MessageBox result, and the paste-rename dialog's name checks. Tests that change LanguageName set
 * English back, because every later test in the UI collection reads that shared setting.
 */
using System.Collections;
using System.IO;
using System.Windows.Forms;
using Sony.CamEditor.GUI.UIStudio;
using Sony.CamEditorX.Control.PropertyServicer.Warning;
using Xunit;
using static CamEditorX.Tests.UiTest;
using MessageBox = Sony.CamEditor.GUI.UIStudio.MessageBox;

namespace CamEditorX.Tests
{
    /// <summary>
    /// The message catalogue and the UIStudio rules that the jobs rest on.
    /// </summary>
    [Collection("UI")]
    public class UIStudioTests
    {
        public UIStudioTests()
        {
            TestInstall.Ensure();
        }

        [Fact]
        public void CatalogueLooksUpKnownKeyAndReturnsMissingKeyAsItIs()
        {
            // Set again because another test may have left a different language.
            UIStudioUtility.LanguageName = "en-US";
            Assert.Equal("The file has already been opened.", Service.GetMessageString("TheFileHasBeenOpened"));
            // A key missing from the catalogue comes back unchanged.
            Assert.Equal("NoSuchKey", Service.GetMessageString("NoSuchKey"));
        }

        [Fact]
        public void CatalogueReadsTheJapaneseFileOnlyForJapanese()
        {
            try
            {
                UIStudioUtility.LanguageName = "ja-JP";
                Assert.Equal("警告", Service.GetMessageString("Warning"));
                // Another non-Japanese language reads the English text.
                UIStudioUtility.LanguageName = "zh-CN";
                Assert.Equal("Warning", Service.GetMessageString("Warning"));
            }
            finally
            {
                UIStudioUtility.LanguageName = "en-US";
            }
        }

        [Fact]
        public void RoundingThatCarriesIntoANewDigitKeepsThePeriod()
        {
            // 9.9996 rounded to three decimals carries into 10.000, and the text keeps all three
            // decimals; 9.96 to one decimal gives 10.0 the same way.
            Assert.Equal("10.000", UIStudioUtility.FloatValueToUIStringCDL(9.9996f, 3, SLOPType.SLOP));
            Assert.Equal("10.0", UIStudioUtility.FloatValueToUIStringDminmax(9.96f, 1, 7));
        }

        [Fact]
        public void MessageBoxReturnsTheButtonPressed()
        {
            // Pressing the cancel button of a Yes/No box yields No.
            OnDialog<MessageBox>(box => ((IButtonControl)box.CancelButton).PerformClick());
            Assert.Equal(DialogResult.No, MessageBox.Show("Delete?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question));
        }
    
        [Fact]
        public void PasteRenameCleansTheNameAndRefusesTakenOrBlankNames()
        {
            using (PasteRename dialog = new PasteRename("old"))
            {
                dialog.IsGroup = false;
                dialog.NameList = new ArrayList { "Gamma1" };
                TextBox box = Field<TextBox>(dialog, "m_RenameTextBox");
                Button ok = Field<Button>(dialog, "m_OKBtn");

                // The leading dot and the characters * and / are removed, so .Ga*mma/2 becomes
                // Gamma2, which is free.
                box.Text = ".Ga*mma/2";
                Assert.Equal("Gamma2", dialog.ItemName);
                Assert.True(ok.Enabled);

                // Refused while Gamma1 is in NameList.
                box.Text = " gamma1 ";
                Assert.False(ok.Enabled);

                box.Text = "   ";
                Assert.False(ok.Enabled);
            }
        }
    }
}
