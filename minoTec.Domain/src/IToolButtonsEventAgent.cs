/*
 * Raises a selected-button-changed event, either without data or carrying an ImageActionInfo.
 */
using minoTec.Interface;


namespace minoTec.Domain
{
    #region Interfaces

    public interface IToolButtonsEventAgent
    {
        #region Methods

        void FireSelectedButtonChangedEvent();

        void FireSelectedButtonChangedEvent(ImageActionInfo data);
        #endregion
    }
    #endregion
}
