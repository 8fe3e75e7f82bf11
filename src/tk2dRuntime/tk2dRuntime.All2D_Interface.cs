using UnityEngine;

namespace tk2dRuntime
{
    /// <summary>
    /// tk2d internal runtime namespace
    /// </summary>
    public interface ISpriteCollectionForceBuild
    {
        /// <summary>
        /// Lets callers rebuild only the objects that draw from the given collection.
        /// </summary>
        bool UsesSpriteCollection(tk2dSpriteCollectionData spriteCollection);
        void ForceBuild();
    }
}
