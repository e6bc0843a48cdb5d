/*
 * Contract to test sprite-collection use and to force a rebuild.
 */
namespace tk2dRuntime
{
	public interface ISpriteCollectionForceBuild
    {
		bool UsesSpriteCollection( tk2dSpriteCollectionData spriteCollection );
		void ForceBuild();
    }
}
