/*
 * Checks MainForm against the API on port 4123. The test button toggles a mode that reports
 * connected, and closing the window hides it while the API keeps answering.
 */
using System.Windows.Forms;
using Xunit;
using static ZalmeMex.Tests.TestOrtami;

namespace ZalmeMex.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void TestModu_ApiyeBagliDer_Kapaninca_BagliDegil()
        {
            AyarDosyasiniYaz(null);
            using var form = new CalisanForm();

            form.Ui(f => { Alan<Button>(f, "btnTest").PerformClick(); return 0; });
            Assert.Equal("Test Modu", form.Ui(f => Alan<Label>(f, "lblDurumText").Text));
            Assert.Contains("\"bagli\":true", Getir("http://localhost:4123/kg"));

            // A second click leaves test mode, and the API goes back to not connected.
            form.Ui(f => { Alan<Button>(f, "btnTest").PerformClick(); return 0; });
            Assert.Contains("\"bagli\":false", Getir("http://localhost:4123/kg"));
        }

        [Fact]
        public void PencereyiKapatmak_TepsiyeGizler_ApiCalismayaDevamEder()
        {
            AyarDosyasiniYaz(null);
            using var form = new CalisanForm();

            form.Ui(f => { f.Close(); return 0; });

            // A form that is neither disposed nor visible shows that Close hid the window instead
            // of ending the form.
            Assert.False(form.Ui(f => f.IsDisposed || f.Visible));
            Assert.Contains("\"kg\":0.0", Getir("http://localhost:4123/kg"));
        }
    }
}
