namespace AslCmdBuilder
{
    /// <summary>
    /// The LAN settings for reaching the license server; for now the proxy alone.
    /// </summary>
    public class LANEinstellungen : ICommandString
    {
        private string _proxy;

        public LANEinstellungen()
        {
        }

        public LANEinstellungen(string proxy)
        {
            _proxy = proxy;
        }

        /// <summary>
        /// The proxy as typed, "host:port".
        /// </summary>
        public string Proxy
        {
            get { return _proxy; }
            set { _proxy = value; }
        }

        #region ICommandString Members

        /// <summary>
        /// "/proxy:&lt;proxy&gt;", or empty when no proxy is set.
        /// </summary>
        public string CommandString
        {
            get { return string.IsNullOrEmpty(_proxy) ? "" : "/proxy:" + _proxy; }
        }

        #endregion
    }
}
