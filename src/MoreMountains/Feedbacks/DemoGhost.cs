using UnityEngine;

namespace MoreMountains.Feedbacks
{	
	/// <summary>
	/// Used for particle effects demo, this script gets called at the end of an effect to disable the particle effect object
	/// </summary>
	public class DemoGhost : MonoBehaviour 
	{
		/// <summary>
		/// When the animation ends, we disable our gameobject
		/// </summary>
		public virtual void OnAnimationEnd()
		{
			// The object is only deactivated, so it stays in the scene.
			this.gameObject.SetActive(false);
		}
	 
	}
}
