using System.Windows.Forms;
using System.Security;

using minoTec.Render;
using minoTec.Utility;
using minoTec.Interface;
using al = minoTec.Document.Properties.Resources;

namespace minoTec.Document
{
    /// <summary>
    /// Document IO
    /// </summary>
    public enum IPHDFileDataSectionType
    {
        /// <summary>
        /// Unknown
        /// </summary>
        Unknown =-1,

        /// <summary>
        /// thumbnail of iamge
        /// </summary>
        ThumbnailImage = 0,

        /// <summary>
        /// annotation data, which is saved in xml string
        /// </summary>
        AnnotationData = 1,

        /// <summary>
        /// embedded image data
        /// </summary>
        EmbeddedImageInfo = 2, // Embedded image metadata
        
        /// <summary>
        /// embedded image
        /// </summary>
        EmbeddedImage = 3,  //Embedded image
    }
}
