using UnityEngine;

namespace Spine.Unity {
	
	/// <summary>This is a Skeleton Utility Component that constrains a transform or Rigidbody to a SkeletonUtilityBone.</summary>
	[RequireComponent(typeof(SkeletonUtilityBone)), ExecuteInEditMode]
	public abstract class SkeletonUtilityConstraint : MonoBehaviour {
		protected SkeletonUtilityBone utilBone;
		protected SkeletonUtility skeletonUtility;
		
		public abstract void DoUpdate ();

		/// <summary>
		/// Needs a SkeletonUtility on this object or a parent. Without one, the Register call
		/// throws on a null reference.
		/// </summary>
		virtual protected void OnEnable () {
			this.utilBone = GetComponent<SkeletonUtilityBone>();
			this.skeletonUtility = transform.GetComponentInParent<SkeletonUtility>();
			this.skeletonUtility.RegisterConstraint(this);
		}

		/// <summary>
		/// Unregisters from the utility that was found in OnEnable, so each enable and disable pair
		/// stays balanced.
		/// </summary>
		virtual protected void OnDisable () {
			this.skeletonUtility.UnregisterConstraint(this);
		}

	}

}
