/*
 * Serves the latest scale reading over HTTP on localhost. The UI side pushes the weight, raw line,
 * read time and connection state in through setters. A background thread answers each request from
 * values read under the same lock. Baslat registers the prefix and starts the listener and its
 * thread. Dispose closes the listener, which makes GetContext throw and ends the loop.
 */
using System;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;

namespace ZalmeMex.Services
{
    /// <summary>
    /// Son okunan ağırlığı http://localhost:{port}/kg adresinden JSON olarak sunar
    /// </summary>
    public class KgApiService : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        // The setters run on the UI thread, the answers on the listener's thread.
        private readonly object _kilit = new object();
        private decimal _kg;
        private string _rawVeri = "";
        private DateTime? _okunmaZamani;
        private bool _bagli;

        public void Baslat(int port)
        {
            // HttpListener needs the prefix to end with a slash, and Add throws on a prefix it
            // cannot accept.
            _listener.Prefixes.Add($"http://localhost:{port}/");
            _listener.Start();
            new Thread(Dinle) { IsBackground = true, Name = "KgApi" }.Start();
        }

        public void GuncelKgAyarla(decimal kg, string rawVeri, DateTime okunmaZamani)
        {
            lock (_kilit)
            {
                _kg = kg;
                _rawVeri = rawVeri;
                _okunmaZamani = okunmaZamani;
            }
        }

        public void DurumAyarla(bool bagli)
        {
            lock (_kilit)
                _bagli = bagli;
        }

        private void Dinle()
        {
            // Requests are answered one at a time on this thread, so a slow client delays the next
            // one.
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    // Dispose stopped the listener. Mono keeps IsListening true after Close.
                    return;
                }

                try
                {
                    Cevapla(context);
                }
                catch (Exception)
                {
                    // The client went away.
                }
            }
        }

        private void Cevapla(HttpListenerContext context)
        {
            var response = context.Response;
            if (context.Request.Url.AbsolutePath == "/kg")
            {
                string json;
                // Serializing inside the lock makes kg, rawVeri, okunmaZamani and bagli come from
                // one consistent update. okunmaZamani stays null until the first GuncelKgAyarla.
                lock (_kilit)
                    json = JsonConvert.SerializeObject(new { kg = _kg, rawVeri = _rawVeri, okunmaZamani = _okunmaZamani, bagli = _bagli });
                var icerik = Encoding.UTF8.GetBytes(json);
                response.ContentType = "application/json; charset=utf-8";
                response.ContentLength64 = icerik.Length;
                response.OutputStream.Write(icerik, 0, icerik.Length);
            }
            else
            {
                // Any other path gets a 404 with an empty body, which response.Close below still
                // sends.
                response.StatusCode = 404;
            }
            response.Close();
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
