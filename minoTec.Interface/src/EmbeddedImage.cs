/*
 * Holds an image embedded in a drawing: its bytes, file name, alignment, fill type, stretch, tile
 * and option settings, and an alpha value. CopyFrom accepts any IDataSettings but only acts on an
 * EmbeddedImage. It copies the scalars, passes CopyFrom on to the three nested settings objects,
 * and duplicates the byte array. Clone builds a new instance through the same CopyFrom, and Reset
 * just calls Clear.
 */
using System;

/********************************************************************
 * This file contains the implementation of the class 
 * EmbeddedImage
 * *******************************************************************/

namespace minoTec.Interface
{
    public class EmbeddedImage : IDataSettings, ICloneable
    {
        const string AttrX = "X";
        const string AttrY = "Y";
        const string AttrAlign = "Align";
        const string NodeImageData = "ImageData";
        const string AttrFileName = "FileName";
  
        AlignType _align;
        public AlignType Align
        {
            get { return _align; }
            set { _align = value; }
        }

        ImageFillType _fillType;
        public ImageFillType ImageFillType
        {
            get { return _fillType; }
            set { _fillType = value; }
        }

        StretchSettings _stretch;
        public StretchSettings StretchSettings
        {
            get { return _stretch; }
            set { _stretch = value; }
        }

        TileSettings _tile;
        public TileSettings TileSettings
        {
            get { return _tile; }
            set { _tile = value; }
        }

        ImageSimpleOptions _options;
        public ImageSimpleOptions ImageOptions
        {
            get { return _options; }
            set { _options = value; }
        }

        string _fileName;
        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        byte[] _data;
        public byte[] ImageData
        {
            get { return _data; }
            set { _data = value; }
        }

        /// <summary>
        /// Stored as given, with no range enforced here, and Clear does not reset it.
        /// </summary>
        int _alpha = 255;
        public int Alpha
        {
            get { return _alpha; }
            set { _alpha = value; }
        }

        public EmbeddedImage()
        {
            _stretch = new StretchSettings();
            _tile = new TileSettings();
            _options = new ImageSimpleOptions();
        }

        public void CopyFrom(IDataSettings data)
        {
            // Any other IDataSettings type, or null, leaves this image unchanged without error.
            EmbeddedImage embImage = data as EmbeddedImage;
            if (embImage != null)
            {
                _alpha = embImage.Alpha;
                _align = embImage.Align;
                _fillType = embImage.ImageFillType;
                _fileName = embImage.FileName;
                _stretch.CopyFrom(embImage.StretchSettings);
                _tile.CopyFrom(embImage.TileSettings);
                _options.CopyFrom(embImage.ImageOptions);

                // A fresh array is allocated so the two images never share bytes. A null or empty
                // source gives a zero-length array rather than null.
                int numBytes = embImage.ImageData != null ? embImage.ImageData.Length : 0;
                if (numBytes > 0)
                {
                    _data = new byte[numBytes];
                    embImage.ImageData.CopyTo(_data, 0);
                }
                else
                {
                    _data = new byte[0];
                }
            }
        }

        public void Reset()
        {
            Clear();
        }

        /// <summary>
        /// Only the file name, the data and the image options are cleared; alignment, fill type,
        /// stretch, tile and alpha keep their values. Data becomes null here, unlike the empty
        /// array CopyFrom produces.
        /// </summary>
        public void Clear()
        {
            _fileName = "";
            _data = null;
            _options.Reset();
        }

        #region ICloneable

        public object Clone()
        {
            EmbeddedImage embImage = new EmbeddedImage();
            
            embImage.CopyFrom(this);

            return embImage;
        }
        #endregion ICloneable
    }
}
