/*
 * Holds the chosen export path and sets its image type from the file extension each time the path
 * is assigned; the type is Unknown until then.
 */
using System.IO;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    class ExportFileData
    {
        string _file;
        public string File 
        { 
            get { return _file; }
            set { _file = value; _type = UtilAppImage.GetImageTypeByExt(Path.GetExtension(_file));}
        }

        public ImageType ImageType 
        { 
            get { return _type; }
        }

        ImageType _type = ImageType.Unknown;
    }
}
