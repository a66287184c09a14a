using UnityEngine;

namespace Spine.Unity {
	/// <summary>
	/// Only fields can take this attribute, one per field, and derived attributes inherit these
	/// settings.
	/// </summary>
	[System.AttributeUsage(System.AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
	abstract public class SpineAttributeBase : PropertyAttribute {
		/// <summary>
		/// Optional field name of the SkeletonRenderer reference. Can also be a fully-qualified sub-property name.</summary>
		public string dataField = string.Empty;
		/// <summary>
		/// Only match fields that begin with this string.</summary>
		public string startsWith = string.Empty;
		/// <summary>
		/// If this value is set to false, the default "None" value will not be included in the selection drop-down list.</summary>
		public bool includeNone = true;
	}

	/// <summary>
	/// atlasAssetField defaults to empty. It takes the name of another field, given as a string.
	/// </summary>
	public class SpineAtlasRegion : PropertyAttribute {
		public string atlasAssetField;
		public SpineAtlasRegion (string atlasAssetField = "") {
			this.atlasAssetField = atlasAssetField;
		}
	}

}
