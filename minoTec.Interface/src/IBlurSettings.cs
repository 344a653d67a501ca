/*
 * Contract holding a single readable and writable integer blur value.
 */
namespace minoTec.Interface
{
    public interface IBlurSettings
    {
        int BlurValue { get; set; }

    }
}
