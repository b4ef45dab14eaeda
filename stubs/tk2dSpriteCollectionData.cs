// Stand-in for 2D Toolkit's sprite collection, a commercial Unity asset that no registry serves:
// only the name that tk2dRuntime.ISpriteCollectionForceBuild takes.
public class tk2dSpriteCollectionData { }
