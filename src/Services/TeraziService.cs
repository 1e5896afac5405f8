using System;
using System.IO;
using System.IO.Ports;
using System.Threading;
using ZalmeMex.Events;
using ZalmeMex.Models;

namespace ZalmeMex.Services
{
    /// <summary>
    /// Seri porttan terazinin yazıcı çıktısını okur (satırlar: "ST, GS,+002657kg\r\n")
    /// </summary>
    public class TeraziService : IDisposable
    {
        private volatile SerialPort? _serialPort;
        // Held only around Read, so Durdur closes the port between reads. Closed during Mono's
        // Read, the port's descriptor can be reused by the next Baslat before that Read returns.
        private readonly object _okumaKilidi = new object();
        // The reader thread raises its events through the context Baslat was called on (the UI
        // thread), and waits for the handlers meanwhile.
        private SynchronizationContext? _baglam;

        public event EventHandler<KgOkunduEventArgs>? KgOkundu;
        public event EventHandler<string>? HataOlustu;
        public event EventHandler<bool>? BaglantiDurumuDegisti;

        public bool IsRunning => _serialPort != null;

        public bool Baslat(TeraziAyarlari ayarlar)
        {
            // The timeout lets the reader thread notice Durdur on a quiet line, and bounds how long
            // Durdur waits for a Read in progress.
            var port = new SerialPort(ayarlar.ComPort, ayarlar.BaudRate) { ReadTimeout = 200 };
            try
            {
                port.Open();
            }
            catch (Exception ex)
            {
                port.Dispose();
                HataOlustu?.Invoke(this, $"{ayarlar.ComPort} açılamadı: {ex.Message}");
                return false;
            }

            _serialPort = port;
            _baglam = SynchronizationContext.Current;
            // Mono's SerialPort never raises DataReceived, so the service reads on its own thread.
            new Thread(() => Oku(port)) { IsBackground = true, Name = "TeraziOkuma" }.Start();
            BaglantiDurumuDegisti?.Invoke(this, true);
            return true;
        }

        /// <summary>
        /// Closes the port between two reads, but does not wait for the reader thread itself, which
        /// may be waiting for a handler on the UI thread that is calling this.
        /// </summary>
        public void Durdur()
        {
            var port = Interlocked.Exchange(ref _serialPort, null);
            if (port == null) return;

            lock (_okumaKilidi)
                port.Close();
            BaglantiDurumuDegisti?.Invoke(this, false);
        }

        private void Oku(SerialPort port)
        {
            var tampon = new byte[256];
            var satirlar = "";
            while (_serialPort == port)
            {
                try
                {
                    // Mono answers 0 bytes once the device has hung up, where ReadLine would return
                    // empty lines for ever; .NET blocks or times out instead.
                    int okunan;
                    lock (_okumaKilidi)
                        okunan = port.Read(tampon, 0, tampon.Length);
                    if (okunan == 0)
                        throw new IOException("Terazi bağlantısı kesildi");
                    satirlar += port.Encoding.GetString(tampon, 0, okunan);

                    int satirSonu;
                    while ((satirSonu = satirlar.IndexOf('\n')) >= 0)
                    {
                        var satir = satirlar.Substring(0, satirSonu).TrimEnd('\r');
                        satirlar = satirlar.Substring(satirSonu + 1);
                        // Ağırlık ikinci virgülden sonraki kısım, ondalık virgülüyle: "ST, GS,+002657kg" => "+002657kg"
                        var alanlar = satir.Split(new[] { ',' }, 3);
                        var kg = KgOkunduEventArgs.ParseKg(alanlar[alanlar.Length - 1]);
                        Bildir(() => KgOkundu?.Invoke(this, new KgOkunduEventArgs(satir, kg)));
                    }
                }
                catch (TimeoutException)
                {
                }
                catch (Exception ex)
                {
                    // After Durdur the closed port throws here; only an error while running is reported.
                    if (_serialPort != port) return;
                    Bildir(() =>
                    {
                        HataOlustu?.Invoke(this, $"Okuma hatası: {ex.Message}");
                        Durdur();
                    });
                }
            }
        }

        private void Bildir(Action olay)
        {
            if (_baglam == null)
                olay();
            else
                _baglam.Send(_ => olay(), null);
        }

        public void Dispose()
        {
            Durdur();
        }
    }
}
