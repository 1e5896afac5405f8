/*
 * Checks the HTTP weight endpoint in two ways: directly on a fresh KgApiService, and through a
 * MainForm on port 4123. That form connects to the saved port and publishes what the scale sends.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;
using ZalmeMex.Services;
using static ZalmeMex.Tests.TestOrtami;

namespace ZalmeMex.Tests
{
    public class KgApiServiceTests
    {
        [Fact]
        public void Kg_SonDegeriVeDurumuVerir_BaskaYol404()
        {
            // Binding to port 0 lets the OS pick a free port. The port is released again so the
            // listener can take it.
            var dinleyici = new TcpListener(IPAddress.Loopback, 0);
            dinleyici.Start();
            int port = ((IPEndPoint)dinleyici.LocalEndpoint).Port;
            dinleyici.Stop();

            using var api = new KgApiService();
            api.Baslat(port);
            var url = $"http://localhost:{port}/";
            // Before any update, the JSON holds the field defaults: zero, empty text, a null time
            // and not connected.
            Assert.Equal("{\"kg\":0.0,\"rawVeri\":\"\",\"okunmaZamani\":null,\"bagli\":false}", Getir(url + "kg"));

            api.GuncelKgAyarla(2657m, "ST, GS,+002657kg", new DateTime(2026, 12, 13, 10, 30, 0));
            api.DurumAyarla(true);
            var json = Getir(url + "kg");
            // The time is matched only up to the seconds, leaving whatever the serializer appends
            // after them unchecked.
            Assert.StartsWith("{\"kg\":2657.0,\"rawVeri\":\"ST, GS,+002657kg\",\"okunmaZamani\":\"2026-12-13T10:30:00", json);
            Assert.EndsWith(",\"bagli\":true}", json);

            var hata = Assert.Throws<WebException>(() => Getir(url + "baska"));
            Assert.Equal(HttpStatusCode.NotFound, ((HttpWebResponse)hata.Response).StatusCode);
        }

        [Fact]
        public void Program_KayitliPortaBaglanir_TeraziDegeriApidenGelir()
        {
            AyarDosyasiniYaz($"{{\"ComPort\":\"{TeraziPortu}\",\"BaudRate\":9600,\"OtomatikBaslat\":true}}");
            using var form = new CalisanForm();

            TeraziyeYaz("12.5");
            Bekle(() => Getir("http://localhost:4123/kg").Contains("\"kg\":12.5,"));
            Assert.Contains("\"bagli\":true", Getir("http://localhost:4123/kg"));
            Assert.Equal("12.500 kg", form.Ui(f => Alan<Label>(f, "lblKgDeger").Text));
        }
    }
}
