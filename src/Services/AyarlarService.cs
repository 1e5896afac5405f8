/*
 * Loads and saves the scale settings as indented JSON in the user's application data folder.
 * Loading returns fresh defaults when the file is absent, unreadable or malformed, or when it
 * deserializes to null.
 */
using System;
using System.IO;
using Newtonsoft.Json;
using ZalmeMex.Models;

namespace ZalmeMex.Services
{
    /// <summary>
    /// Ayarları %APPDATA%\ZalmeMex\ayarlar.json dosyasında tutar
    /// </summary>
    public class AyarlarService
    {
        private readonly string _dosyaYolu = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ZalmeMex", "ayarlar.json");

        public TeraziAyarlari Yukle()
        {
            // A missing or unreadable file gives the defaults.
            try
            {
                if (File.Exists(_dosyaYolu))
                    return JsonConvert.DeserializeObject<TeraziAyarlari>(File.ReadAllText(_dosyaYolu)) ?? new TeraziAyarlari();
            }
            catch (Exception)
            {
            }
            return new TeraziAyarlari();
        }

        public void Kaydet(TeraziAyarlari ayarlar)
        {
            // The folder is created first because WriteAllText fails when the directory does not
            // exist. CreateDirectory does nothing if the folder is already there.
            Directory.CreateDirectory(Path.GetDirectoryName(_dosyaYolu)!);
            File.WriteAllText(_dosyaYolu, JsonConvert.SerializeObject(ayarlar, Formatting.Indented));
        }
    }
}
