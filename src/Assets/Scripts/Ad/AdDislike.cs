/*
 * Forwards dislike-dialog calls from C# to a wrapped Android Java ad object by calling its Java
 * methods by name.
 */
using UnityEngine;

namespace ByteDance.Union
{
    public sealed class AdDislike
    {
        private readonly AndroidJavaObject ad;

        internal AdDislike(AndroidJavaObject ad)
        {
            this.ad = ad;
        }

        public void ShowDislikeDialog()
        {
            ad.Call("showDislikeDialog");
        }

        public void SetDislikeInteractionCallback(IDislikeInteractionListener listener)
        {
            // The Java side receives the wrapper cb, not the listener itself.
            var cb = new DislikeInteractionCallback(listener);
            ad.Call("setDislikeInteractionCallback", cb);
        }
    }
}
