using UnityEngine;

#pragma warning restore 219

namespace tk2dRuntime {
	/*
	Handles the resource dependency system
	Checks whether a resource needs to be forced
	if this system is in use
	*/
	public interface ISpriteCollectionForceBuild {
		/// <summary>
		/// Reports whether this object depends on the given collection.
		/// </summary>
		bool UsesSpriteCollection(tk2dSpriteCollectionData spriteCollection);
		void ForceBuild();
	}
}
