namespace minoTec.Interface
{
    public class FtpConnectionInfo
    {
        private string _url;
        private string _usr;
        private string _pwd;

        public string URL
        {
            get { return _url; }
            set { _url = value; }
        }

        public string UserName
        {
            get { return _usr; }
            set { _usr = value; }
        }

        public string Password
        {
            get { return _pwd; }
            set { _pwd = value; }
        }

        public FtpConnectionInfo()
        {
            _url = "ftp://";
            _usr = "";
            _pwd = "";
        }

        /// <summary>
        /// Strings are assigned directly, so a null value from the source becomes null here.
        /// </summary>
        public void CopyFrom(FtpConnectionInfo data)
        {
            if (data != null)
            {
                _url = data.URL;
                _usr = data.UserName;
                _pwd = data.Password;
            }
        }
    }
}
