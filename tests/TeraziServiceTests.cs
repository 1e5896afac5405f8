/*
 * Runs TeraziService against the scale port given by the test environment. Two written weights
 * must arrive as parsed KgOkundu events with their raw lines, and a nonexistent port must fail
 * without the service running.
 */
using System.Collections.Generic;
using System.Threading;
using Xunit;
using ZalmeMex.Events;
using ZalmeMex.Models;
using ZalmeMex.Services;
using static ZalmeMex.Tests.TestOrtami;

namespace ZalmeMex.Tests
{
    public class TeraziServiceTests
    {
        [Fact]
        public void Baslat_SonraAgirlikSatiri_KgOkunduVerir()
        {
            using var servis = new TeraziService();
            var okunanlar = new List<KgOkunduEventArgs>();
            var durumlar = new List<bool>();
            // KgOkundu is raised through the reader thread, so the list is shared with Bekle's
            // polling and locked on both sides.
            servis.KgOkundu += (s, e) => { lock (okunanlar) okunanlar.Add(e); };
            servis.BaglantiDurumuDegisti += (s, bagli) => durumlar.Add(bagli);

            Assert.True(servis.Baslat(new TeraziAyarlari { ComPort = TeraziPortu }));
            TeraziyeYaz("2657");
            TeraziyeYaz("12,5");
            Bekle(() => { lock (okunanlar) return okunanlar.Count > 1; });
            servis.Durdur();

            Assert.Equal("ST, GS,+002657kg", okunanlar[0].RawVeri);
            Assert.Equal(2657m, okunanlar[0].KgDegeri);
            // A decimal comma is no thousands separator.
            Assert.Equal(("ST, GS,+000012,5kg", 12.5m), (okunanlar[1].RawVeri, okunanlar[1].KgDegeri));
            // Baslat reports true and Durdur reports false, each exactly once.
            Assert.Equal(new[] { true, false }, durumlar);
            Assert.False(servis.IsRunning);
        }

        [Fact]
        public void OlmayanPort_FalseVeHataVerir()
        {
            using var servis = new TeraziService();
            string? hata = null;
            servis.HataOlustu += (s, mesaj) => hata = mesaj;

            // Baslat disposes the port it could not open, then raises HataOlustu with the port
            // name before returning false.
            Assert.False(servis.Baslat(new TeraziAyarlari { ComPort = "/dev/ttyUSB99" }));
            Assert.Contains("/dev/ttyUSB99", hata);
            Assert.False(servis.IsRunning);
        }
    }
}
