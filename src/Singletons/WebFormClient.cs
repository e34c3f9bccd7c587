/*
 * Builds a POST body from credentials, a token, a session id and twelve option values, sends it to
 * a configured URL and splits the reply into text parts. A caller sets the properties and then
 * calls DownloadPages. DownloadPages fills the shared dictionary through SetUpValues, URL-encodes
 * each value into a body string that keeps growing, posts it and stores the split reply in
 * _result. ShowMessages then shows each stored part in a message box. The URL and credential
 * defaults come from StringResources when the fields are initialized, and any exception during a
 * download yields a single empty string instead of propagating.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Windows.Forms;

namespace Singletons
{
    class WebFormClient : IDisposable
    {
        #region Private Member Variables
        private Boolean _disposed = false;
        /// <summary>
        /// Request body under construction. It starts null, and interpolating null gives an empty
        /// string, so the first pair starts the body. It is only appended to and never reset.
        /// </summary>
        private string _xmlResultField;
        /// <summary>
        /// Split reply from the last DownloadPages call. It stays null until then, so ShowMessages
        /// must run after DownloadPages.
        /// </summary>
        private string[] _result;
        private string _url = StringResources.GetString(233422);
        private Dictionary<string, string> _submitValues = new Dictionary<string, string>();
        private string _userName = StringResources.GetString(233533);
        private string _password = StringResources.GetString(233544);
        private string _domain = StringResources.GetString(233555);
        private string _token = StringResources.GetString(233620);
        private string _sessionId = StringResources.GetString(233651);
        private string _option01 = string.Empty;
        private string _option02 = string.Empty;
        private string _option03 = string.Empty;
        private string _option04 = string.Empty;
        private string _option05 = string.Empty;
        private string _option06 = string.Empty;
        private string _option07 = string.Empty;
        private string _option08 = string.Empty;
        private string _option09 = string.Empty;
        private string _option10 = string.Empty;
        private string _option11 = string.Empty;
        private string _option12 = string.Empty;

        #endregion

        public WebFormClient()
        {
            Initialize();
        }

        #region Properties
        public string Url
        {
            get { return _url; }
            set { _url = value; }
        }
        /// <summary>
        /// Setting this replaces the dictionary that SetUpValues adds to. Entries already in it are
        /// posted along with the fixed fields, and a key equal to one of theirs makes Add throw.
        /// </summary>
        public Dictionary<string, string> Parameters
        {
            get { return _submitValues; }
            set { _submitValues = value; }
        }
        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }
        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }
        public string Domain
        {
            get { return _domain; }
            set { _domain = value; }
        }
        public string Token
        {
            get { return _token; }
            set { _token = value; }
        }
        public string SessionId
        {
            get { return _sessionId; }
            set { _sessionId = value; }
        }
        public string Option01
        {
            get { return _option01; }
            set { _option01 = value; }
        }
        public string Option02
        {
            get { return _option02; }
            set { _option02 = value; }
        }
        public string Option03
        {
            get { return _option03; }
            set { _option03 = value; }
        }
        public string Option04
        {
            get { return _option04; }
            set { _option04 = value; }
        }
        public string Option05
        {
            get { return _option05; }
            set { _option05 = value; }
        }
        public string Option06
        {
            get { return _option06; }
            set { _option06 = value; }
        }
        public string Option07
        {
            get { return _option07; }
            set { _option07 = value; }
        }
        public string Option08
        {
            get { return _option08; }
            set { _option08 = value; }
        }
        public string Option09
        {
            get { return _option09; }
            set { _option09 = value; }
        }
        public string Option10
        {
            get { return _option10; }
            set { _option10 = value; }
        }
        public string Option11
        {
            get { return _option11; }
            set { _option11 = value; }
        }
        public string Option12
        {
            get { return _option12; }
            set { _option12 = value; }
        }

        #endregion

        /// <summary>
        /// Called by the constructor and has no body, so construction only runs the field
        /// initializers.
        /// </summary>
        private void Initialize()
        {
        }

        #region IDisposable Implementation

        /// <summary>
        /// Perform the IDisposable methods
        /// </summary>
        /// <param name="disposing">Should dispose</param>
        protected virtual void ReleaseResources(bool disposing)
        {
            // No resources are held, so nothing is released. The flag is set whether disposing is
            // true or false.
            if (_disposed == false)
            {               
            }

            _disposed = true;
        }

        #region IDisposable Members

        public void Dispose()
        {
            ReleaseResources(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #endregion

        #region Public Methods
        public string[] DownloadPages()
        {
            string response = string.Empty;
            try
            {
                SetUpValues();
                foreach (KeyValuePair<string, string> post in _submitValues)
                {
                    // Each pair becomes the key, a separator string, the URL-encoded value and a
                    // trailing separator string. For example, HttpUtility.UrlEncode turns the
                    // value "a b" into "a+b".
                    _xmlResultField = $"{_xmlResultField}{post.Key}{StringResources.GetString(232940)}{HttpUtility.UrlEncode(post.Value)}{StringResources.GetString(232943)}";
                }

                // Removes trailing copies of one configured character from the end of the body.
                _xmlResultField = _xmlResultField.TrimEnd(new char[] { (char)IntConstants.GetFlag(47992) });
                // These ServicePointManager settings are process-wide, so they affect every later
                // request in the application, not only this one. TLS 1.2 becomes the only allowed
                // protocol.
                ServicePointManager.Expect100Continue = IntConstants.GetFlag(47996) != 0;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                ServicePointManager.DefaultConnectionLimit = IntConstants.GetFlag(48004);
                var request = (HttpWebRequest)WebRequest.Create(_url);
                request.Method = "POST";
                request.ContentLength = _xmlResultField.Length;
                request.ContentType = "text/xml; encoding='utf-8'";

                // Disposing the writer closes the request stream, which has to happen before
                // GetResponse completes the request.
                using (StreamWriter writer = new StreamWriter(request.GetRequestStream()))
                {
                    writer.Write(_xmlResultField);
                }

                using (StreamReader streamReader = new StreamReader(request.GetResponse().GetResponseStream()))
                {
                    response = streamReader.ReadToEnd();
                }

                // Strips the opening wrapper element that surrounds a serialized string result.
                response = response.Replace("<string xmlns=\"http://schemas.microsoft.com/2003/10/Serialization/\">", string.Empty);
                response = response.Trim();
                // Three resource strings are each replaced with the same fourth one, and the
                // result is trimmed again.
                response = response.Replace(StringResources.GetString(4144), StringResources.GetString(90667))
                    .Replace(StringResources.GetString(233069), StringResources.GetString(90667))
                    .Replace(StringResources.GetString(63259), StringResources.GetString(90667))
                    .Trim();
                // For example, a reply of "ok|42|done" gives ["ok", "42", "done"], and an empty
                // reply gives one empty string.
                _result = response.Split('|');
                return _result;
            }
            catch (Exception err)
            {
                // Exceptions from SetUpValues, the request or the read all end here. The result is
                // still a one-element array, so a caller sees the same thing as an empty reply,
                // and ShowMessages shows one message.
                _result = new string[] { string.Empty };
                return _result;
            }
        }

         private void SetUpValues()
        {
            // Dictionary.Add throws on a key that is already present. The dictionary is never
            // cleared, so a second DownloadPages call on the same instance fails here and returns
            // the single empty string.
            _submitValues.Add(StringResources.GetString(233074), _userName);
            _submitValues.Add(StringResources.GetString(233087), _password);
            _submitValues.Add(StringResources.GetString(233098), _domain);
            _submitValues.Add(StringResources.GetString(233121), _token);
            _submitValues.Add(StringResources.GetString(233134), _option01);
            _submitValues.Add(StringResources.GetString(233145), _option02);
            _submitValues.Add(StringResources.GetString(233154), _option03);
            _submitValues.Add(StringResources.GetString(233167), _option04);
            _submitValues.Add(StringResources.GetString(233182), _option05);
            _submitValues.Add(StringResources.GetString(233195), _option06);
            _submitValues.Add(StringResources.GetString(233208), _option07);
            _submitValues.Add(StringResources.GetString(233247), _option08);
            _submitValues.Add(StringResources.GetString(233272), _option09);
            _submitValues.Add(StringResources.GetString(233297), _option10);
            _submitValues.Add(StringResources.GetString(233320), _option11);
            _submitValues.Add(StringResources.GetString(233341), _option12);
            _submitValues.Add(StringResources.GetString(233366), _sessionId);
        }

        public void ShowMessages()
        {
            // Enumerating _result before any DownloadPages call throws, because the field is still
            // null.
            foreach (var res in _result)
            {
                // Shows one box per reply part, each prefixed by the same resource string.
                DialogResult b = MessageBox.Show(StringResources.GetString(233385) + res);
            }
        }

        #endregion


    }
}
