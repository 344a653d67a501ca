/*
 * Configures a LineStyle through a dialog factory and passes along a subscriber for change
 * callbacks.
 */
namespace minoTec.Interface
{
    public interface IConfigureSettingsService
    {
        bool ConfigLineStyle(IDialogFactory dialogFactory, LineStyle data, ILineStyleEventSubscriber subscriber);
    }
}
