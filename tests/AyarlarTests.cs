/*
 * Checks settings persistence end to end. Choices made in one running MainForm reappear in the
 * next one, and a missing or malformed file yields the defaults: empty port, 9600 baud, auto start
 * on.
 */
using System.Windows.Forms;
using Xunit;
using ZalmeMex.Services;
using static ZalmeMex.Tests.TestOrtami;

namespace ZalmeMex.Tests
{
    public class AyarlarTests
    {
        [Fact]
        public void SecilenPortVeBaudRateYenidenBaslatinca_SeciliGelir()
        {
            AyarDosyasiniYaz(null);
            using (var form = new CalisanForm())
            {
                // With no saved port the first start does not connect.
                Assert.Equal("Bağlı değil", form.Ui(f => Alan<Label>(f, "lblDurumText").Text));
                // No save is called here, so the test relies on the form saving the settings when
                // a selection changes.
                form.Ui(f =>
                {
                    Alan<ComboBox>(f, "cmbComPort").SelectedItem = TeraziPortu;
                    // The baud item is an int, as in YayginBaudRates, so Equal compares it with
                    // the int 19200.
                    Alan<ComboBox>(f, "cmbBaudRate").SelectedItem = 19200;
                    return 0;
                });
            }

            using (var form = new CalisanForm())
            {
                Assert.Equal(TeraziPortu, form.Ui(f => Alan<ComboBox>(f, "cmbComPort").SelectedItem));
                Assert.Equal(19200, form.Ui(f => Alan<ComboBox>(f, "cmbBaudRate").SelectedItem));
            }
        }

        [Fact]
        public void EksikVeyaBozukDosya_VarsayilanlariVerir()
        {
            AyarDosyasiniYaz(null);
            var eksik = new AyarlarService().Yukle();
            Assert.Equal(("", 9600, true), (eksik.ComPort, eksik.BaudRate, eksik.OtomatikBaslat));

            AyarDosyasiniYaz("{ bozuk");
            var bozuk = new AyarlarService().Yukle();
            Assert.Equal(("", 9600, true), (bozuk.ComPort, bozuk.BaudRate, bozuk.OtomatikBaslat));
        }
    }
}
