/*
 * Pairs a snapshot's info with an XML string. A new instance starts with a fresh SnapshotInfo and
 * an empty string, and both can be replaced through the properties.
 */
using minoTec.Interface;

namespace minoTec.Document
{
    public class DocSnapshot
    {
        #region Member variables
        private SnapshotInfo _info;
        private string _strXml;
        #endregion

        #region Constructions
        public DocSnapshot()
        {
            _info = new SnapshotInfo();
            _strXml = "";
        }
        #endregion

        #region Properties
        public SnapshotInfo Info
        {
            get { return _info; }
            set { _info = value; }
        }

        public string XmlString
        {
            get { return _strXml; }
            set { _strXml = value; }
        }
        #endregion Properties
    }
}
