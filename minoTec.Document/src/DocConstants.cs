/*
 * Names the files, folder and relationship used for document storage, plus the thumbnail size.
 */
namespace minoTec.Document
{
    public class DocConstants
    {
        #region Constant Variables
        public const string RegularRelationship = "Regular";
        public const string InfoXml = "Info.xml";
        public const string DataXml = "Data.xml";

        public const string ThumbnailImage = @"Thumbnail.jpg";
        public const string ImageFolder = @"Image";

        public const int ThumbnailImageSize = 200;
        #endregion

    }
}
