/*
 * Reads weights from a serial device through _teraziService, shows each reading in a large label
 * and a log, and passes it on to _kgApiService, which OnLoad starts on port 4123. The constructor
 * builds the controls, fills the baud rates and wires the handlers. OnLoad then loads the saved
 * settings through _ayarlarService and fills the port list; when the saved port is still valid and
 * auto-start is set, it starts reading and hides the window to the tray. Service events are re-run
 * on the UI thread with Invoke before they touch any control. _mevcutAyarlar is the one settings
 * object shared by the combo handlers, the start button and OnLoad, and each change is saved at
 * once.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ZalmeMex.Models;
using ZalmeMex.Services;
using ZalmeMex.Events;

namespace ZalmeMex.Forms
{
    public class MainForm : Form
    {
        private readonly TeraziService _teraziService;
        private readonly KgApiService _kgApiService;
        private readonly AyarlarService _ayarlarService;
        /// <summary>
        /// Replaced in OnLoad by the settings that _ayarlarService.Yukle returns, so the
        /// constructor's instance only serves until the form loads.
        /// </summary>
        private TeraziAyarlari _mevcutAyarlar;
        /// <summary>
        /// Set only by the exit button and the tray exit item, so that MainForm_FormClosing lets
        /// the close go ahead instead of hiding the window.
        /// </summary>
        private bool _gercektenKapat = false;
        /// <summary>
        /// While true, the start/stop button is disabled and clicks on the weight label take values
        /// typed by hand.
        /// </summary>
        private bool _testModu = false;

        public MainForm()
        {
            InitializeComponent();
            _teraziService = new TeraziService();
            _kgApiService = new KgApiService();
            _ayarlarService = new AyarlarService();
            _mevcutAyarlar = new TeraziAyarlari();

            // LoadBaudRates runs before the handlers are wired, so selecting 9600 there does not
            // save the constructor-time settings over the saved file before OnLoad reads it.
            LoadBaudRates();
            WireUpEvents();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _mevcutAyarlar = _ayarlarService.Yukle();
            // Checked before LoadComPorts, which puts the first port found in place of a saved
            // port that is missing or empty.
            var kayitliPortGecerli = _mevcutAyarlar.ComPortGecerli();
            LoadComPorts();
            
            // A stored rate of zero or less keeps the 9600 chosen by LoadBaudRates. Otherwise
            // setting SelectedItem fires CmbBaudRate_SelectedIndexChanged, which saves the
            // settings again.
            if (_mevcutAyarlar.BaudRate > 0)
                cmbBaudRate.SelectedItem = _mevcutAyarlar.BaudRate;

            // API sunucusunu başlat
            _kgApiService.Baslat(4123);
            lstLog.Items.Insert(0, $"[{DateTime.Now:HH:mm:ss}] HTTP API başlatıldı: http://localhost:4123/kg");

            // Both the validity check made before LoadComPorts and the stored auto-start flag must
            // hold. If Baslat returns false, the window stays visible.
            if (kayitliPortGecerli && _mevcutAyarlar.OtomatikBaslat)
            {
                cmbComPort.SelectedItem = _mevcutAyarlar.ComPort;
                if (_teraziService.Baslat(_mevcutAyarlar))
                {
                    // Hiding waits until the window is made: the Show that follows Load would undo
                    // it, and ShowInTaskbar changed here recreates a handle still being made (under
                    // Mono that never returns).
                    BeginInvoke(() =>
                    {
                        WindowState = FormWindowState.Minimized;
                        ShowInTaskbar = false;
                        Hide();
                    });
                }
            }
        }

        /// <summary>
        /// Must run after the services are created, because it subscribes to their events. From
        /// here on, every selection change in the combos saves the settings, including changes made
        /// by LoadComPorts and OnLoad.
        /// </summary>
        private void WireUpEvents()
        {
            btnBaslatDurdur.Click += BtnBaslatDurdur_Click;
            btnYenile.Click += BtnYenile_Click;
            btnLogTemizle.Click += BtnLogTemizle_Click;
            btnKapat.Click += BtnKapat_Click;
            btnTest.Click += BtnTest_Click;
            _teraziService.KgOkundu += TeraziService_KgOkundu;
            _teraziService.HataOlustu += TeraziService_HataOlustu;
            _teraziService.BaglantiDurumuDegisti += TeraziService_BaglantiDurumuDegisti;
            FormClosing += MainForm_FormClosing;
            Resize += MainForm_Resize;
            notifyIcon.DoubleClick += NotifyIcon_DoubleClick;
            trayMenuGoster.Click += TrayMenuGoster_Click;
            trayMenuCikis.Click += TrayMenuCikis_Click;
            cmbComPort.SelectedIndexChanged += CmbComPort_SelectedIndexChanged;
            cmbBaudRate.SelectedIndexChanged += CmbBaudRate_SelectedIndexChanged;
            lblKgDeger.Click += LblKgDeger_Click;
        }

        /// <summary>
        /// Rebuilds the port list and reselects the saved port if it is still listed. Otherwise it
        /// picks the first port, and with no ports it selects nothing. Any selection fires
        /// CmbComPort_SelectedIndexChanged, which writes that port into _mevcutAyarlar and saves
        /// it.
        /// </summary>
        private void LoadComPorts()
        {
            cmbComPort.Items.Clear();
            foreach (var port in TeraziAyarlari.MevcutComPortlari())
                cmbComPort.Items.Add(port);
            
            if (!string.IsNullOrEmpty(_mevcutAyarlar.ComPort) && cmbComPort.Items.Contains(_mevcutAyarlar.ComPort))
                cmbComPort.SelectedItem = _mevcutAyarlar.ComPort;
            else if (cmbComPort.Items.Count > 0)
                cmbComPort.SelectedIndex = 0;
        }

        /// <summary>
        /// Fills the baud choices from TeraziAyarlari.YayginBaudRates and preselects 9600. The
        /// items are the rate values themselves, which CmbBaudRate_SelectedIndexChanged casts back
        /// to int.
        /// </summary>
        private void LoadBaudRates()
        {
            cmbBaudRate.Items.Clear();
            foreach (var baud in TeraziAyarlari.YayginBaudRates)
                cmbBaudRate.Items.Add(baud);
            cmbBaudRate.SelectedItem = 9600;
        }

        /// <summary>
        /// Saves on every change so the chosen port is kept for the next start. A null selection is
        /// ignored, and a null ToString result becomes an empty string.
        /// </summary>
        private void CmbComPort_SelectedIndexChanged(object? sender, EventArgs e)
        {
            if (cmbComPort.SelectedItem != null)
            {
                _mevcutAyarlar.ComPort = cmbComPort.SelectedItem.ToString() ?? "";
                _ayarlarService.Kaydet(_mevcutAyarlar);
            }
        }

        /// <summary>
        /// The (int) cast depends on the list holding the int values added by LoadBaudRates.
        /// </summary>
        private void CmbBaudRate_SelectedIndexChanged(object? sender, EventArgs e)
        {
            if (cmbBaudRate.SelectedItem != null)
            {
                _mevcutAyarlar.BaudRate = (int)cmbBaudRate.SelectedItem;
                _ayarlarService.Kaydet(_mevcutAyarlar);
            }
        }

        /// <summary>
        /// Toggles the connection. Stopping needs no input. Starting first copies both combo
        /// selections into _mevcutAyarlar, saves them and then calls Baslat. The button text and
        /// colours are changed later, in TeraziService_BaglantiDurumuDegisti, not here.
        /// </summary>
        private void BtnBaslatDurdur_Click(object? sender, EventArgs e)
        {
            if (_teraziService.IsRunning)
            {
                _teraziService.Durdur();
            }
            else
            {
                // With no port selected there is nothing to open, so the user is warned and
                // nothing is saved or started.
                if (cmbComPort.SelectedItem == null)
                {
                    MessageBox.Show("Lütfen bir COM port seçin.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                _mevcutAyarlar.ComPort = cmbComPort.SelectedItem.ToString() ?? "";
                _mevcutAyarlar.BaudRate = (int)cmbBaudRate.SelectedItem;
                _ayarlarService.Kaydet(_mevcutAyarlar);
                _teraziService.Baslat(_mevcutAyarlar);
            }
        }

        private void BtnYenile_Click(object? sender, EventArgs e)
        {
            LoadComPorts();
        }

        private void BtnLogTemizle_Click(object? sender, EventArgs e)
        {
            lstLog.Items.Clear();
        }

        /// <summary>
        /// Handles each reading. It re-enters itself on the UI thread, then updates the label,
        /// sends the value with its raw text and time to _kgApiService, and puts a log line on top.
        /// N3 formats with three decimals in the current culture, so 12.5 shows as 12.500 or
        /// 12,500.
        /// </summary>
        private void TeraziService_KgOkundu(object? sender, KgOkunduEventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(() => TeraziService_KgOkundu(sender, e));
                return;
            }

            lblKgDeger.Text = $"{e.KgDegeri:N3} kg";
            
            // API'ye değeri gönder
            _kgApiService.GuncelKgAyarla(e.KgDegeri, e.RawVeri, e.OkunmaZamani);
            
            var logGirdisi = $"[{e.OkunmaZamani:HH:mm:ss}] {e.RawVeri} -> {e.KgDegeri:N3} kg";
            lstLog.Items.Insert(0, logGirdisi);
            
            // New entries go in at index 0, so removing the last item drops the oldest one and
            // keeps the list at 100. Only this handler trims, so status and error lines can push
            // the count past 100 until the next reading.
            if (lstLog.Items.Count > 100)
                lstLog.Items.RemoveAt(lstLog.Items.Count - 1);

            notifyIcon.Text = $"GalsaRo - {e.KgDegeri:N3} kg";
        }

        /// <summary>
        /// Logs a service error, brings the window back from the tray and shows a modal box.
        /// Because Invoke is synchronous, the thread that raised the event waits until the box is
        /// closed.
        /// </summary>
        private void TeraziService_HataOlustu(object? sender, string e)
        {
            if (InvokeRequired)
            {
                Invoke(() => TeraziService_HataOlustu(sender, e));
                return;
            }

            var logGirdisi = $"[{DateTime.Now:HH:mm:ss}] HATA: {e}";
            lstLog.Items.Insert(0, logGirdisi);
            Show();
            WindowState = FormWindowState.Normal;
            ShowInTaskbar = true;
            MessageBox.Show(e, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Keeps the API status, the indicator colour, the start/stop label and the port selectors
        /// in step with the connection. The selectors are locked while connected, so the port and
        /// rate cannot change under an open link.
        /// </summary>
        private void TeraziService_BaglantiDurumuDegisti(object? sender, bool bagli)
        {
            if (InvokeRequired)
            {
                Invoke(() => TeraziService_BaglantiDurumuDegisti(sender, bagli));
                return;
            }

            _kgApiService.DurumAyarla(bagli);

            if (bagli)
            {
                pnlDurum.BackColor = Color.FromArgb(76, 175, 80);
                lblDurumText.Text = "Bağlı";
                btnBaslatDurdur.Text = "Durdur";
                btnBaslatDurdur.BackColor = Color.FromArgb(244, 67, 54);
                cmbComPort.Enabled = false;
                cmbBaudRate.Enabled = false;
                lstLog.Items.Insert(0, $"[{DateTime.Now:HH:mm:ss}] Terazi bağlantısı başlatıldı");
                notifyIcon.Text = "GalsaRo - Bağlı";
            }
            else
            {
                pnlDurum.BackColor = Color.FromArgb(244, 67, 54);
                lblDurumText.Text = "Bağlı değil";
                btnBaslatDurdur.Text = "Başlat";
                btnBaslatDurdur.BackColor = Color.FromArgb(76, 175, 80);
                cmbComPort.Enabled = true;
                cmbBaudRate.Enabled = true;
                lstLog.Items.Insert(0, $"[{DateTime.Now:HH:mm:ss}] Terazi bağlantısı durduruldu");
                notifyIcon.Text = "GalsaRo - Bağlı değil";
            }
        }

        /// <summary>
        /// Minimizing sends the window to the tray. ShowForm undoes this.
        /// </summary>
        private void MainForm_Resize(object? sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized)
            {
                Hide();
                ShowInTaskbar = false;
            }
        }

        private void NotifyIcon_DoubleClick(object? sender, EventArgs e)
        {
            ShowForm();
        }

        private void TrayMenuGoster_Click(object? sender, EventArgs e)
        {
            ShowForm();
        }

        /// <summary>
        /// Sets the flag before Application.Exit so that MainForm_FormClosing disposes the services
        /// instead of cancelling the close.
        /// </summary>
        private void TrayMenuCikis_Click(object? sender, EventArgs e)
        {
            _gercektenKapat = true;
            Application.Exit();
        }

        /// <summary>
        /// Uses the same exit path as the tray's exit item.
        /// </summary>
        private void BtnKapat_Click(object? sender, EventArgs e)
        {
            _gercektenKapat = true;
            Application.Exit();
        }

        /// <summary>
        /// Toggles a mode in which values typed by hand feed the label, the log and the API.
        /// Turning it on forces the API status to connected and disables start/stop and both
        /// selectors. Turning it off restores them from _teraziService.IsRunning.
        /// </summary>
        private void BtnTest_Click(object? sender, EventArgs e)
        {
            if (_testModu)
            {
                // Test modunu kapat
                _testModu = false;
                btnTest.BackColor = Color.FromArgb(33, 150, 243);
                btnTest.Text = "Test";
                // The status, the port selectors and the API go back to the serial connection's state.
                var bagli = _teraziService.IsRunning;
                pnlDurum.BackColor = bagli ? Color.FromArgb(76, 175, 80) : Color.FromArgb(244, 67, 54);
                lblDurumText.Text = bagli ? "Bağlı" : "Bağlı değil";
                // Leaving test mode clears the shown weight back to zero.
                lblKgDeger.Text = "0.000 kg";
                lblKgDeger.ForeColor = Color.FromArgb(76, 175, 80);
                cmbComPort.Enabled = !bagli;
                cmbBaudRate.Enabled = !bagli;
                btnBaslatDurdur.Enabled = true;
                _kgApiService.DurumAyarla(bagli);
                lstLog.Items.Insert(0, $"[{DateTime.Now:HH:mm:ss}] Test modu kapatıldı");
                notifyIcon.Text = "GalsaRo - Test modu kapalı";
            }
            else
            {
                // Test modunu aç
                _testModu = true;
                btnTest.BackColor = Color.FromArgb(255, 152, 0);
                btnTest.Text = "Test*";
                pnlDurum.BackColor = Color.FromArgb(76, 175, 80);
                lblDurumText.Text = "Test Modu";
                lblKgDeger.ForeColor = Color.FromArgb(255, 152, 0);
                cmbComPort.Enabled = false;
                cmbBaudRate.Enabled = false;
                btnBaslatDurdur.Enabled = false;
                // The API reports connected in test mode even when no serial link is open.
                _kgApiService.DurumAyarla(true);
                lstLog.Items.Insert(0, $"[{DateTime.Now:HH:mm:ss}] Test modu açıldı - KG değerine tıklayarak değer girebilirsiniz");
                notifyIcon.Text = "GalsaRo - Test Modu";
            }
        }

        /// <summary>
        /// Acts only in test mode. An empty or whitespace answer, which is also what a cancelled
        /// InputBox returns, does nothing.
        /// </summary>
        private void LblKgDeger_Click(object? sender, EventArgs e)
        {
            if (!_testModu) return;

            // Test modunda elle değer gir
            string? input = Microsoft.VisualBasic.Interaction.InputBox(
                "Test için KG değeri girin:", 
                "Test KG Girişi", 
                "0.000");

            if (!string.IsNullOrWhiteSpace(input))
            {
                // Commas become dots before parsing with the invariant culture, so "12,75" and
                // "12.75" both give 12.75. Text that still fails to parse only brings up a
                // warning, and nothing is sent.
                if (decimal.TryParse(input.Replace(",", "."), System.Globalization.NumberStyles.Any, 
                    System.Globalization.CultureInfo.InvariantCulture, out decimal kgDegeri))
                {
                    // API'ye değer gönder
                    var hamVeri = $"  {kgDegeri:N3} kg";
                    var okunmaZamani = DateTime.Now;
                    
                    lblKgDeger.Text = $"{kgDegeri:N3} kg";
                    _kgApiService.GuncelKgAyarla(kgDegeri, hamVeri, okunmaZamani);
                    
                    var logGirdisi = $"[{okunmaZamani:HH:mm:ss}] TEST: {hamVeri} -> {kgDegeri:N3} kg";
                    lstLog.Items.Insert(0, logGirdisi);
                    
                    notifyIcon.Text = $"GalsaRo - {kgDegeri:N3} kg (Test)";
                }
                else
                {
                    MessageBox.Show("Geçersiz sayı formatı!", "Hata", 
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Reverses the tray hiding done by MainForm_Resize, MainForm_FormClosing and the
        /// auto-start path, then brings the window to the front.
        /// </summary>
        private void ShowForm()
        {
            Show();
            WindowState = FormWindowState.Normal;
            ShowInTaskbar = true;
            Activate();
        }

        /// <summary>
        /// A close by the user, such as the title-bar button, becomes hide-to-tray unless an exit
        /// path set _gercektenKapat. Any other reason, such as Application.Exit, disposes both
        /// services and removes the tray icon.
        /// </summary>
        private void MainForm_FormClosing(object? sender, FormClosingEventArgs e)
        {
            if (!_gercektenKapat && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                WindowState = FormWindowState.Minimized;
                Hide();
                ShowInTaskbar = false;
            }
            else
            {
                _kgApiService.Dispose();
                _teraziService.Dispose();
                // Hiding the icon at exit keeps it from staying in the notification area.
                notifyIcon.Visible = false;
            }
        }

        /// <summary>
        /// The designer container owns notifyIcon and trayContextMenu, because both were created
        /// with it, so disposing the container disposes them too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Called from InitializeComponent. It reads the embedded PNG, turns it into an icon handle
        /// and sets that icon on both the window and the tray. If the resource is missing, nothing
        /// changes. Only an exception sets the system application icon, and only on the tray.
        /// </summary>
        private void LoadAppIcon()
        {
            try
            {
                // Embedded resource'dan yükle
                var assembly = Assembly.GetExecutingAssembly();
                using var stream = assembly.GetManifestResourceStream("ZalmeMex.Resources.icon.png");
                
                if (stream != null)
                {
                    using var bitmap = new Bitmap(stream);
                    var icon = Icon.FromHandle(bitmap.GetHicon());
                    Icon = icon;
                    notifyIcon.Icon = icon;
                }
            }
            catch
            {
                // Hata durumunda varsayılan icon kullan
                notifyIcon.Icon = SystemIcons.Application;
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer? components = null;

        private System.Windows.Forms.Panel pnlAyarlar;
        private System.Windows.Forms.Label lblComPort;
        private System.Windows.Forms.ComboBox cmbComPort;
        private System.Windows.Forms.Label lblBaudRate;
        private System.Windows.Forms.ComboBox cmbBaudRate;
        private System.Windows.Forms.Button btnYenile;
        private System.Windows.Forms.Button btnBaslatDurdur;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.Button btnKapat;
        private System.Windows.Forms.Panel pnlDurum;
        private System.Windows.Forms.Label lblDurumText;
        private System.Windows.Forms.Panel pnlKgGosterge;
        private System.Windows.Forms.Label lblKgBaslik;
        private System.Windows.Forms.Label lblKgDeger;
        private System.Windows.Forms.Panel pnlLog;
        private System.Windows.Forms.Label lblLogBaslik;
        private System.Windows.Forms.ListBox lstLog;
        private System.Windows.Forms.Button btnLogTemizle;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.ContextMenuStrip trayContextMenu;
        private System.Windows.Forms.ToolStripMenuItem trayMenuGoster;
        private System.Windows.Forms.ToolStripSeparator trayMenuSeparator;
        private System.Windows.Forms.ToolStripMenuItem trayMenuCikis;

        /// <summary>
        /// Lays out three panels at y 12, 100 and 260 on a fixed 484x461 client area. The tray icon
        /// is made visible here, before OnLoad runs and before any handler is wired.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlAyarlar = new System.Windows.Forms.Panel();
            this.lblComPort = new System.Windows.Forms.Label();
            this.cmbComPort = new System.Windows.Forms.ComboBox();
            this.lblBaudRate = new System.Windows.Forms.Label();
            this.cmbBaudRate = new System.Windows.Forms.ComboBox();
            this.btnYenile = new System.Windows.Forms.Button();
            this.btnBaslatDurdur = new System.Windows.Forms.Button();
            this.btnKapat = new System.Windows.Forms.Button();
            this.btnTest = new System.Windows.Forms.Button();
            this.pnlDurum = new System.Windows.Forms.Panel();
            this.lblDurumText = new System.Windows.Forms.Label();
            this.pnlKgGosterge = new System.Windows.Forms.Panel();
            this.lblKgBaslik = new System.Windows.Forms.Label();
            this.lblKgDeger = new System.Windows.Forms.Label();
            this.pnlLog = new System.Windows.Forms.Panel();
            this.lblLogBaslik = new System.Windows.Forms.Label();
            this.lstLog = new System.Windows.Forms.ListBox();
            this.btnLogTemizle = new System.Windows.Forms.Button();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.trayContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.trayMenuGoster = new System.Windows.Forms.ToolStripMenuItem();
            this.trayMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.trayMenuCikis = new System.Windows.Forms.ToolStripMenuItem();
            this.SuspendLayout();

            // pnlAyarlar
            this.pnlAyarlar.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.pnlAyarlar.Location = new System.Drawing.Point(12, 12);
            this.pnlAyarlar.Size = new System.Drawing.Size(460, 80);
            this.pnlAyarlar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

            // lblComPort
            this.lblComPort.Text = "COM Port:";
            this.lblComPort.Location = new System.Drawing.Point(10, 15);
            this.lblComPort.Size = new System.Drawing.Size(65, 20);
            this.lblComPort.Font = new System.Drawing.Font("Segoe UI", 9F);

            // cmbComPort
            this.cmbComPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbComPort.Location = new System.Drawing.Point(80, 12);
            this.cmbComPort.Size = new System.Drawing.Size(80, 25);
            this.cmbComPort.Font = new System.Drawing.Font("Segoe UI", 9F);

            // lblBaudRate
            this.lblBaudRate.Text = "Baud Rate:";
            this.lblBaudRate.Location = new System.Drawing.Point(170, 15);
            this.lblBaudRate.Size = new System.Drawing.Size(70, 20);
            this.lblBaudRate.Font = new System.Drawing.Font("Segoe UI", 9F);

            // cmbBaudRate
            this.cmbBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBaudRate.Location = new System.Drawing.Point(245, 12);
            this.cmbBaudRate.Size = new System.Drawing.Size(80, 25);
            this.cmbBaudRate.Font = new System.Drawing.Font("Segoe UI", 9F);

            // btnYenile
            this.btnYenile.Text = "Yenile";
            this.btnYenile.Location = new System.Drawing.Point(335, 10);
            this.btnYenile.Size = new System.Drawing.Size(60, 28);
            this.btnYenile.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnYenile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnYenile.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);

            // btnBaslatDurdur
            this.btnBaslatDurdur.Text = "Başlat";
            this.btnBaslatDurdur.Location = new System.Drawing.Point(10, 45);
            this.btnBaslatDurdur.Size = new System.Drawing.Size(120, 28);
            this.btnBaslatDurdur.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnBaslatDurdur.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBaslatDurdur.BackColor = System.Drawing.Color.FromArgb(76, 175, 80);
            this.btnBaslatDurdur.ForeColor = System.Drawing.Color.White;

            // btnKapat
            this.btnKapat.Text = "Kapat";
            this.btnKapat.Location = new System.Drawing.Point(400, 45);
            this.btnKapat.Size = new System.Drawing.Size(50, 28);
            this.btnKapat.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.btnKapat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnKapat.BackColor = System.Drawing.Color.FromArgb(244, 67, 54);
            this.btnKapat.ForeColor = System.Drawing.Color.White;

            // btnTest
            this.btnTest.Text = "Test";
            this.btnTest.Location = new System.Drawing.Point(340, 45);
            this.btnTest.Size = new System.Drawing.Size(50, 28);
            this.btnTest.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.btnTest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTest.BackColor = System.Drawing.Color.FromArgb(33, 150, 243);
            this.btnTest.ForeColor = System.Drawing.Color.White;

            // pnlDurum
            this.pnlDurum.BackColor = System.Drawing.Color.FromArgb(244, 67, 54);
            this.pnlDurum.Location = new System.Drawing.Point(145, 48);
            this.pnlDurum.Size = new System.Drawing.Size(20, 20);

            // lblDurumText
            this.lblDurumText.Text = "Bağlı değil";
            this.lblDurumText.Location = new System.Drawing.Point(170, 50);
            this.lblDurumText.Size = new System.Drawing.Size(100, 20);
            this.lblDurumText.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblDurumText.ForeColor = System.Drawing.Color.FromArgb(100, 100, 100);

            // Ayarlar panel içeriği
            this.pnlAyarlar.Controls.Add(this.lblComPort);
            this.pnlAyarlar.Controls.Add(this.cmbComPort);
            this.pnlAyarlar.Controls.Add(this.lblBaudRate);
            this.pnlAyarlar.Controls.Add(this.cmbBaudRate);
            this.pnlAyarlar.Controls.Add(this.btnYenile);
            this.pnlAyarlar.Controls.Add(this.btnBaslatDurdur);
            this.pnlAyarlar.Controls.Add(this.btnTest);
            this.pnlAyarlar.Controls.Add(this.btnKapat);
            this.pnlAyarlar.Controls.Add(this.pnlDurum);
            this.pnlAyarlar.Controls.Add(this.lblDurumText);

            // pnlKgGosterge
            this.pnlKgGosterge.BackColor = System.Drawing.Color.FromArgb(33, 33, 33);
            this.pnlKgGosterge.Location = new System.Drawing.Point(12, 100);
            this.pnlKgGosterge.Size = new System.Drawing.Size(460, 150);
            this.pnlKgGosterge.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

            // lblKgBaslik
            this.lblKgBaslik.Text = "AĞIRLIK";
            this.lblKgBaslik.Location = new System.Drawing.Point(0, 10);
            this.lblKgBaslik.Size = new System.Drawing.Size(460, 25);
            this.lblKgBaslik.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.lblKgBaslik.ForeColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.lblKgBaslik.TextAlign = System.Drawing.ContentAlignment.TopCenter;

            // lblKgDeger
            this.lblKgDeger.Text = "0.000 kg";
            this.lblKgDeger.Location = new System.Drawing.Point(0, 35);
            this.lblKgDeger.Size = new System.Drawing.Size(460, 100);
            this.lblKgDeger.Font = new System.Drawing.Font("Consolas", 48F, System.Drawing.FontStyle.Bold);
            this.lblKgDeger.ForeColor = System.Drawing.Color.FromArgb(76, 175, 80);
            this.lblKgDeger.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // pnlKgGosterge içeriği
            this.pnlKgGosterge.Controls.Add(this.lblKgBaslik);
            this.pnlKgGosterge.Controls.Add(this.lblKgDeger);

            // pnlLog
            this.pnlLog.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.pnlLog.Location = new System.Drawing.Point(12, 260);
            this.pnlLog.Size = new System.Drawing.Size(460, 190);
            this.pnlLog.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

            // lblLogBaslik
            this.lblLogBaslik.Text = "Okuma Geçmişi";
            this.lblLogBaslik.Location = new System.Drawing.Point(10, 8);
            this.lblLogBaslik.Size = new System.Drawing.Size(100, 20);
            this.lblLogBaslik.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);

            // btnLogTemizle
            this.btnLogTemizle.Text = "Temizle";
            this.btnLogTemizle.Location = new System.Drawing.Point(380, 5);
            this.btnLogTemizle.Size = new System.Drawing.Size(70, 25);
            this.btnLogTemizle.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.btnLogTemizle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLogTemizle.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);

            // lstLog
            this.lstLog.Location = new System.Drawing.Point(10, 32);
            this.lstLog.Size = new System.Drawing.Size(440, 148);
            this.lstLog.Font = new System.Drawing.Font("Consolas", 9F);
            this.lstLog.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstLog.BackColor = System.Drawing.Color.White;

            // pnlLog içeriği
            this.pnlLog.Controls.Add(this.lblLogBaslik);
            this.pnlLog.Controls.Add(this.btnLogTemizle);
            this.pnlLog.Controls.Add(this.lstLog);

            // notifyIcon
            this.notifyIcon.Text = "GalsaRo";
            this.notifyIcon.Visible = true;
            this.notifyIcon.ContextMenuStrip = this.trayContextMenu;

            // trayContextMenu
            this.trayContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.trayMenuGoster,
                this.trayMenuSeparator,
                this.trayMenuCikis});

            // trayMenuGoster
            this.trayMenuGoster.Text = "Göster";
            this.trayMenuGoster.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);

            // trayMenuCikis
            this.trayMenuCikis.Text = "Çıkış";

            // MainForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(484, 461);
            this.Controls.Add(this.pnlAyarlar);
            this.Controls.Add(this.pnlKgGosterge);
            this.Controls.Add(this.pnlLog);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GalsaRo";
            this.LoadAppIcon();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
