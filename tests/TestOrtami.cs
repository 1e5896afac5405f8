using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZalmeMex.Forms;

// The tests share port 4123, the stand-in scale and the settings file.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZalmeMex.Tests
{
    /// <summary>
    /// What the tests share: the stand-in scale that stubs/terazi.sh attaches, the settings file,
    /// and a MainForm run the way Program runs it.
    /// </summary>
    internal static class TestOrtami
    {
        public static string TeraziPortu => Environment.GetEnvironmentVariable("TERAZI_PORT")
            ?? throw new InvalidOperationException("Run the tests through stubs/terazi.sh, as README.md says.");

        public static string AyarDosyasi => Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ZalmeMex", "ayarlar.json");

        /// <summary>Writes the settings file, or deletes it when the text is null.</summary>
        public static void AyarDosyasiniYaz(string? json)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(AyarDosyasi)!);
            if (json == null)
                File.Delete(AyarDosyasi);
            else
                File.WriteAllText(AyarDosyasi, json);
        }

        /// <summary>Has the stand-in scale print this weight as one line.</summary>
        public static void TeraziyeYaz(string kg) => File.WriteAllText(Environment.GetEnvironmentVariable("TERAZI_FIFO")!, kg + "\n");

        public static string Getir(string url)
        {
            using var client = new WebClient();
            return client.DownloadString(url);
        }

        public static void Bekle(Func<bool> kosul)
        {
            var son = DateTime.Now.AddSeconds(20);
            while (!kosul())
            {
                Assert.True(DateTime.Now < son, "timed out");
                Thread.Sleep(100);
            }
        }

        public static T Alan<T>(MainForm form, string ad) =>
            (T)typeof(MainForm).GetField(ad, BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(form)!;
    }

    /// <summary>
    /// A MainForm in Application.Run on an STA thread, as Program starts it. Leaves through the
    /// tray menu's exit item, which works whether the window is shown or hidden.
    /// </summary>
    internal sealed class CalisanForm : IDisposable
    {
        // Mono's WinForms keeps marshalling to the first UI thread of the process, so every form
        // runs on this one thread, one after the other.
        private static readonly BlockingCollection<CalisanForm> Sira = new BlockingCollection<CalisanForm>();
        static CalisanForm()
        {
            var thread = new Thread(() =>
            {
                foreach (var calisan in Sira.GetConsumingEnumerable())
                    calisan.Calistir();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        private readonly ManualResetEventSlim _yuklendi = new ManualResetEventSlim();
        private readonly ManualResetEventSlim _kapandi = new ManualResetEventSlim();
        private SynchronizationContext? _ui;
        private MainForm? _form;

        private void Calistir()
        {
            _form = new MainForm();
            _form.Load += (s, e) => { _ui = SynchronizationContext.Current; _yuklendi.Set(); };
            Application.Run(_form);
            // Takes a quit that Application.Exit left behind, so the next form's Run does not end at once.
            Application.DoEvents();
            _kapandi.Set();
        }

        public CalisanForm()
        {
            Sira.Add(this);
            Assert.True(_yuklendi.Wait(TimeSpan.FromSeconds(30)));
            // Load is raised as OnLoad begins; the UI thread answers once OnLoad has finished.
            Ui(f => 0);
        }

        /// <summary>Runs on the UI thread, after OnLoad has finished.</summary>
        public T Ui<T>(Func<MainForm, T> islem)
        {
            T sonuc = default!;
            _ui!.Send(_ => sonuc = islem(_form!), null);
            return sonuc;
        }

        public void Dispose()
        {
            Ui(f =>
            {
                TestOrtami.Alan<ToolStripMenuItem>(f, "trayMenuCikis").PerformClick();
                // Mono's Application.Exit passes over a form whose handle ShowInTaskbar recreated,
                // so FormClosing is raised here, with the exit flag that the click has set.
                if (!f.IsDisposed) f.Close();
                return 0;
            });
            Assert.True(_kapandi.Wait(TimeSpan.FromSeconds(30)));
        }
    }
}
