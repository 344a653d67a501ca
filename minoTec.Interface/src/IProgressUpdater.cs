/*
 * Contract for a progress indicator bounded by Min and Max that advances by one or by an amount,
 * can be reset and shows a status text.
 */
namespace minoTec.Interface
{
    public interface IProgressUpdater
    {
        int Max { get; set; }
        int Min { get; set; }
        int CurrentProgress { get; set; }
        void Increase();
        void IncreaseBy(int value);
        void Reset();
        void ShowStatus(string info);
    }
}
