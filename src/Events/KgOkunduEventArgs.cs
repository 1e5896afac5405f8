using System;

namespace ZalmeMex.Events
{
    /// <summary>
    /// Cyrelor terazisinden kg verisi okunduğunda tetiklenen event argümanları
    /// </summary>
    public class KgOkunduEventArgs : EventArgs
    {
        /// <summary>
        /// Ham yazıcı verisi (örn: "ST, GS,+002657kg\r\n")
        /// </summary>
        public string RawVeri { get; }

        /// <summary>
        /// Parse edilen kg değeri (örn: 2657 kg = 2657.00)
        /// </summary>
        public decimal KgDegeri { get; }

        /// <summary>
        /// Ağırlığın okunduğu zaman
        /// </summary>
        public DateTime OkunmaZamani { get; }

        public KgOkunduEventArgs(string rawVeri, decimal kgDegeri)
        {
            RawVeri = rawVeri;
            KgDegeri = kgDegeri;
            // Stamped with local time when the args are built, not when the scale sent the text.
            OkunmaZamani = DateTime.Now;
        }

        /// <summary>
        /// Ham veriden kg değerini parse eder
        /// Örn: "+002657kg" => 2657.00
        /// </summary>
        public static decimal ParseKg(string rawVeri)
        {
            if (string.IsNullOrWhiteSpace(rawVeri))
                return 0;

            // "kg" kelimesini temizle, boşlukları temizle
            string temiz = rawVeri
                .ToLower()
                .Replace("kg", "")
                .Replace(" ", "")
                .Trim();

            // Invariant culture with NumberStyles.Any accepts a leading sign and zero padding, so
            // "+002657" becomes 2657. Without thousands separators, a comma is left to the fallback.
            var stil = System.Globalization.NumberStyles.Any & ~System.Globalization.NumberStyles.AllowThousands;
            if (decimal.TryParse(temiz, stil, 
                System.Globalization.CultureInfo.InvariantCulture, out decimal sonuc))
                return sonuc;

            // Virgül olabilir, değiştir
            temiz = temiz.Replace(",", ".");
            // Falls back to a comma read as the decimal point, whatever the current culture.
            if (decimal.TryParse(temiz, stil, System.Globalization.CultureInfo.InvariantCulture, out sonuc))
                return sonuc;

            // Unparseable text returns 0, the same as empty input, so callers cannot tell it apart
            // from a true zero reading.
            return 0;
        }
    }
}
