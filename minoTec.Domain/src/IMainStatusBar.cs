/*
 * Status-bar contract: Init receives the picture box, image project and ruler settings,
 * UpdateStatusBar refreshes the bar, and ProgressUpdater exposes progress reporting.
 */
using minoTec.Interface;
using System.Windows.Forms;

namespace minoTec.Domain
{
    public interface IMainStatusBar
    {
        IProgressUpdater ProgressUpdater { get; }

        void Init(IPicBox picBox, IImageProjectManager imgProject, RulerSettings rulerSettings);

        void UpdateStatusBar();
    }
}
