using System;
using System.Linq;

using minoTec.Utility;
using minoTec.Interface;
using minoTec.Domain.Properties;

namespace minoTec.Domain
{
    /// <summary>
    /// Loads a palette file the user chooses into a private collection; MergePalettes then copies
    /// its custom palettes into a target collection.
    /// </summary>
    internal class ColorPalettesImporter
    {
        private IFileService _sysService = null;
        private ColorPalettes _data = null;

        public ColorPalettesImporter(IFileService sysService)
        {
            _sysService = sysService;
            _data = new ColorPalettes();
        }

        /// <summary>
        /// Imports the color palettes.
        /// 
        /// </summary>
        /// <returns>true if success, false if fail.</returns>
        public bool ImportPalettes()
        {
            bool ret = false;

            // 1. get file to load
            string strFile = _sysService.ChooseOpenColorsFile();
            // A cancelled or blank choice returns false with no message.
            if (string.IsNullOrWhiteSpace(strFile))
            {
                return false;
            }

            // 2. load the file
            _data.Clear();
            try
            {
                using (new AutoWaitCursor())
                {
                    ColorPalettesPersister.ReadDataFromFile(strFile, _data);
                }

                // 3. validate data are loaded
                if (_data.Count <= 0)
                {
                    UtilMsgBox.ShowErrorMsg(
                        string.Format(Resources.ColorPalettesImporter_ErrNoPalettes,
                        strFile));
                    return false;
                }

                ret = true;
            }
            catch (Exception e)
            {
                LogHelper.ShowError(CommonErrorMessage.FailedToLoadFile(strFile), e);
            }

            return ret;
        }

        /// <summary>
        /// Merges the loaded palettes.
        /// Only copy none default palettes imported.
        /// </summary>
        /// <param name="data">The data.</param>
        public void MergePalettes(ColorPalettes data)
        {
            if (data == null)
            {
                return;
            }

            // add to the end of the list
            foreach (MyColorPalette palette in _data)
            {
                // Only custom palettes are copied; ReadDataFromXml marks every palette it reads as
                // Custom.
                if (palette.PaletteType == ColorPaletteType.Custom)
                {
                    MyColorPalette temp = new MyColorPalette();
                    temp.CopyFrom(palette);

                    // reset the ID
                    temp.Id = Guid.NewGuid();

                    data.AddPalette(temp);
                } // end of if
            }
        }
    }
}
