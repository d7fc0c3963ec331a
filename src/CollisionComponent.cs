/// <summary>
/// Records the actor that hit this component, then fires an optional callback.
/// </summary>
[System.Serializable]
public class CollisionComponent : ActorComponent 
{
	public Callback callbackOnCollision;
	public Actor hasCollidedWith;
	
	
	
	public virtual void onHitByTarget(Actor attacker ){
		// Set before the callback runs, so the callback can read the attacker.
		this.hasCollidedWith = attacker;
		if (  callbackOnCollision != null ) {
			 callbackOnCollision.call();
		}
	}
}
