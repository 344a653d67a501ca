using System;

namespace minoTec.Interface
{
    /// <summary>
    /// The data collection of snapshot information
    /// </summary>
    public class SnapshotInfo
    {
        #region Member Data

        private string _name;
        /// <summary>
        /// Name of snapshot
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        private string _desc;
        /// <summary>
        /// Full description of snapshot
        /// </summary>
        public string Description
        {
            get
            {
                return _desc;
            }
            set
            {
                _desc = value;
            }
        }

        private DateTime _createTime;
        /// <summary>
        /// Created time of snapshot
        /// </summary>
        public DateTime CreateTime
        {
            get
            {
                return _createTime;
            }
            set
            {
                _createTime = value;
            }
        }

        private Guid _id;
        /// <summary>
        /// Unique id of snapshot
        /// </summary>
        public Guid ID
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        #endregion

        #region Construction

        /// <summary>
        /// Constructs a snapshot information with default values.
        /// </summary>
        public SnapshotInfo()
        {
            // Each new snapshot gets a fresh unique ID and the current local time. Strings start
            // empty rather than null.
            _name = "";
            _desc = "";
            _createTime = DateTime.Now;
            _id = Guid.NewGuid();
        }

        #endregion

        #region Method Function

        /// <summary>
        /// Copy values from a source
        /// </summary>
        /// <param name="data">Source data</param>
        public void CopyFrom(SnapshotInfo data)
        {
            if (data != null)
            {
                // The ID is copied too, so after CopyFrom both objects report the same snapshot
                // identity. A null source leaves this object unchanged.
                this.ID = data.ID;
                this.Name = data.Name;
                this.Description = data.Description;
                this.CreateTime = data.CreateTime;
            }
        }

        #endregion
    }
}
