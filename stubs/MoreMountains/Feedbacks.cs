// Plain stand-in for the Feel asset's MMFeedbacks: it plays no effect, and tells that it was played.
using UnityEngine;

namespace MoreMountains.Feedbacks
{
    public class MMFeedbacks : MonoBehaviour
    {
        public int TimesPlayed;
        public virtual void PlayFeedbacks() => TimesPlayed++;
    }
}
