/*
 * Contract for closing the window or overview, toggling overview visibility, and refreshing the
 * overview image.
 */
namespace minoTec.Domain
{
    #region Interfaces

    public interface IMainProperty
    {
        bool OverviewVisible { get; set; }

        void FireEvent_AskToClose();
        void FireEvent_AskToCloseOverview();
        void RefreshOverviewImage();
    }
    #endregion
}
