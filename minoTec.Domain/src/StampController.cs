/*
 * Runs the number stamp and letter stamp setting dialogs. Each method gets its dialog from the
 * dialog factory and hands it the shared style collections. It loads the dialog with the stamp
 * settings from the application settings and, if an image is open, the document's next stamp
 * value. After OK it writes the edited settings back, and the next value too, but only if an image
 * is open. Both methods return false, so the caller knows no redraw is needed.
 */
using minoTec.Interface;
using System.Windows.Forms;

namespace minoTec.Domain
{
    /// <summary>
    /// 图章配置的逻辑控制器。
    /// </summary>
    internal class StampController
    {
        /// <summary>
        /// Parent window passed to ShowDialog, so each settings dialog is modal over it.
        /// </summary>
        private IWin32Window _owner;
        /// <summary>
        /// Shared application settings; the dialogs read from and write into its
        /// NumberStampSettings and LetterStampSettings.
        /// </summary>
        private AppSettings _appSettings;

        private IDialogFactory _dialogFactory;
        private IFileService _service;

        /// <summary>
        /// These four collections are only passed through to the dialogs' Init; this class never
        /// reads them.
        /// </summary>
        private IGradientCollections _presetGradients;
        private IDashCollections _dashCollections;
        private IStyleItemCollection _lineArrowHeads;
        private ILineStyleCollection _lineStyles;

        /// <summary>
        /// Used only to ask whether an image is open, which decides whether the document's next
        /// stamp value is shown and written back.
        /// </summary>
        private IPicBox _picBox;

        /// <summary>
        /// 图像文档
        /// </summary>
        private IPicDocument _picDoc;

        /// <summary>
        /// 初始化Stamp 配置逻辑控制器。
        /// </summary>
        public StampController(IWin32Window owner,
                                AppSettings appSettings,
                                IFileService service,
                                IDialogFactory dialogFactory,
                                IGradientCollections presetGradients,
                                IDashCollections dashCollections,
                                IStyleItemCollection lineArrowHeads,
                                ILineStyleCollection lineStyles,
                                IPicBox picBox,
                                   IPicDocument picDoc)
        {
            _owner = owner;
            _appSettings = appSettings;
            _service = service;
            _dialogFactory = dialogFactory;

            _presetGradients = presetGradients;
            _dashCollections = dashCollections;
            _lineArrowHeads = lineArrowHeads;
            _lineStyles = lineStyles;

            _picBox = picBox;
            _picDoc = picDoc;
        }

        /// <summary>
        /// 配置数值图章
        /// </summary>
        /// <returns>总是返回 false，无需重刷界面</returns>
        public bool ConfigNumberStamps()
        {
            // The factory result is cast to the concrete form, so the key must map to a
            // FormConfigNumberStamps or the cast throws; the using block disposes the form on
            // every path.
            using (FormConfigNumberStamps frm = (FormConfigNumberStamps)_dialogFactory.CreateNewDialog("Dialog_ConfigNumberStamps"))
            {

                frm.Init(_service,
                         _dialogFactory,
                         _picDoc,
                         _presetGradients,
                         _dashCollections,
                         _lineArrowHeads,
                         _lineStyles,
                         _picBox.HasImageOpened);

                // 配置对话框的数据
                NumberStampCounter numberStampNextValue = new NumberStampCounter();
                // The dialog edits a separate counter, so the document's counter changes only
                // after OK; with no image open the dialog gets a fresh counter.
                if (_picBox.HasImageOpened)
                {
                    numberStampNextValue.CopyFrom(_picDoc.NextNumberStampValue);
                }
                frm.SetData(_appSettings.NumberStampSettings, numberStampNextValue);

                // On Cancel nothing is read back here, and neither the document nor the settings
                // are written by this method.
                if (frm.ShowDialog(_owner) == DialogResult.OK)
                {
                    // 用户已响应对话框后，

                    // 在设置中设置数值图章配置
                    frm.GetData(_appSettings.NumberStampSettings, numberStampNextValue);

                    // Copies the edited values into the existing document counter rather than
                    // replacing the object.
                    if (_picBox.HasImageOpened)
                    {
                        //把数值计数器的值更新到文档新下一个数值标签中
                        _picDoc.NextNumberStampValue.CopyFrom(numberStampNextValue);
                    }

                }
            }

            // 数值图章配置，没有大的对象创建和销毁。错误影响不大，不需要重刷界面。
            return false;
        }

        /// <summary>
        /// 配置字母图章
        /// </summary>
        /// <returns>总是返回 false，无需重刷界面</returns>
        public bool ConfigLetterStamps()
        {
            // Same cast and disposal rule as the number dialog, with its own factory key.
            using (FormConfigLetterStamps frm = (FormConfigLetterStamps)_dialogFactory.CreateNewDialog("Dialog_ConfigLetterStamps"))
            {

                frm.Init(_service,
                        _dialogFactory,
                        _picDoc,
                        _presetGradients,
                        _dashCollections,
                        _lineArrowHeads,
                        _lineStyles,
                        _picBox.HasImageOpened);

                // 配置对话框的数据
                char nextLetter = _picBox.HasImageOpened ? _picDoc.NextLetterStampValue : (char)0;
                // nextLetter holds the document's next letter when an image is open, otherwise
                // char 0.
                frm.SetData(_appSettings.LetterStampSettings, nextLetter);

                // On OK, GetData overwrites nextLetter through ref; on Cancel the document's
                // letter is left unchanged.
                if (frm.ShowDialog(_owner) == DialogResult.OK)
                {
                    // 用户已响应对话框后，

                    // 在设置中设置字母图章配置
                    frm.GetData(_appSettings.LetterStampSettings, ref nextLetter);

                    // With no image open, the edited letter is dropped after the settings are
                    // saved.
                    if (_picBox.HasImageOpened)
                    {
                        //把下一个字母更新到文档的下一个字母标签中
                        _picDoc.NextLetterStampValue = nextLetter;
                    }
                }
            }

            // 字母图章配置，没有大的对象创建和销毁。错误影响不大，不需要重刷界面。
            return false;
        }
    }
}
