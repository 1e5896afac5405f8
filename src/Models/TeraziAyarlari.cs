using System;
using System.IO.Ports;
using System.Linq;

namespace ZalmeMex.Models
{
    /// <summary>
    /// Terazi bağlantı ayarları, ayarlar.json dosyasına kaydedilir
    /// </summary>
    public class TeraziAyarlari
    {
        /// <summary>
        /// Yaygın baud rate değerleri. Ints, because MainForm casts the selection to int.
        /// </summary>
        public static readonly int[] YayginBaudRates = { 1200, 2400, 4800, 9600, 19200, 38400, 57600, 115200 };

        public string ComPort { get; set; } = "";

        public int BaudRate { get; set; } = 9600;

        /// <summary>
        /// Program açılınca kayıtlı porta bağlan
        /// </summary>
        public bool OtomatikBaslat { get; set; } = true;

        /// <summary>
        /// Port seçilmiş ve şu an mevcut mu
        /// </summary>
        public bool ComPortGecerli()
        {
            return !string.IsNullOrEmpty(ComPort) && MevcutComPortlari().Contains(ComPort);
        }

        public static string[] MevcutComPortlari()
        {
            var portlar = SerialPort.GetPortNames();
            Array.Sort(portlar, StringComparer.Ordinal);
            return portlar;
        }
    }
}
