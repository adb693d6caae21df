// Stand-in for the ByteDance Pangle ad SDK (ByteDance.Union), used by src/Assets/Scripts/Ad/AdDislike.cs:
// a plain stand-in, no ads are served here.
namespace ByteDance.Union
{
    public interface IDislikeInteractionListener
    {
    }

    public sealed class DislikeInteractionCallback
    {
        readonly IDislikeInteractionListener listener;

        public DislikeInteractionCallback(IDislikeInteractionListener listener)
        {
            this.listener = listener;
        }
    }
}
