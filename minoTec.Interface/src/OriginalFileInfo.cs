/*
 * Records three UTC timestamps and two image file names, an original and an internal one, for a
 * source file. The constructor and Clear both stamp all three times with the current UTC time and
 * set both names to empty, so a new or cleared instance reads as a file just created. CopyFrom
 * copies all five values, and a null source leaves the object as it is.
 */
using System;

namespace minoTec.Interface
{
    public class OriginalFileInfo
    {
        private DateTime _creationTimeUtc;
        private DateTime _lastWriteTimeUtc;
        private DateTime _lastAccessTimeUtc;

        private string _originalImageFileName;
        private string _internalImageFileName;

        public DateTime CreationTimeUTC { get { return _creationTimeUtc; } set { _creationTimeUtc = value; } }
        public DateTime LastWriteTimeUTC { get { return _lastWriteTimeUtc; } set { _lastWriteTimeUtc = value; } }
        public DateTime LastAccessTimeUTC { get { return _lastAccessTimeUtc; } set { _lastAccessTimeUtc = value; } }

        public string OriginalImageFileName { get => _originalImageFileName; set => _originalImageFileName = value; }
        public string InternalImageFileName { get => _internalImageFileName; set => _internalImageFileName = value; }

        public OriginalFileInfo()
        {
            // UtcNow is read once and assigned to all three fields, so the timestamps are exactly
            // equal.
            _creationTimeUtc = _lastWriteTimeUtc = _lastAccessTimeUtc = DateTime.UtcNow;

            _originalImageFileName = string.Empty;
            _internalImageFileName = string.Empty;
        }

        public void CopyFrom(OriginalFileInfo data)
        {
            if (data != null)
            {
                CreationTimeUTC = data.CreationTimeUTC;
                LastWriteTimeUTC = data.LastWriteTimeUTC;
                LastAccessTimeUTC = data.LastAccessTimeUTC;

                OriginalImageFileName = data.OriginalImageFileName;
                InternalImageFileName = data.InternalImageFileName;
            }
        }

        public void Clear()
        {
            _creationTimeUtc = _lastWriteTimeUtc = _lastAccessTimeUtc = DateTime.UtcNow;

            _originalImageFileName = string.Empty;
            _internalImageFileName = string.Empty;
        }
    }
}
