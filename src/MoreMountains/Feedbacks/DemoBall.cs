using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using MoreMountains.Feedbacks;
using MoreMountains.Tools;

namespace MoreMountains.Feedbacks
{	
	/// <summary>
	/// Used to show some feedbacks, this script takes care of auto-destroy
	/// </summary>
	public class DemoBall : MonoBehaviour
	{
		/// how long a ball lives
		public float LifeSpan = 2f;
		/// the feedback to play when dying 
		public MMFeedbacks DeathFeedback;

		/// <summary>
		/// When this ball is instantiated we start its death countdown
		/// </summary>
		protected virtual void Start()
		{
			StartCoroutine(ProgrammedDeath());
		}

		/// <summary>
		/// The countdown to death, that happens in LifeSpan seconds
		/// </summary>
		protected virtual IEnumerator ProgrammedDeath()
		{
			// Waits LifeSpan seconds (2 by default) before playing the feedback.
			yield return MMCoroutine.WaitFor(LifeSpan);
			DeathFeedback?.PlayFeedbacks();
			// The ball is deactivated, not destroyed, and Start does not run again when it is
			// reactivated, so the countdown does not restart.
			this.gameObject.SetActive(false);
		}
	}
}
