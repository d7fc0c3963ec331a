/*
 * Holds an actor's components and forwards each lifecycle call to them in list order: start marks
 * the actor started and starts every component, update reaches only enabled components, refresh
 * reaches all of them, and destroy tears them down and empties the list.
 */
using System;
using Boo.Lang;

[Serializable] public class Actor {

   public VectorFlash<ActorComponent> components;
   public float px;
   public float py;
   public bool destroyed;
   public bool started;
   public bool enabled;

   public RenderComponent renderComponent;
   public PhysicComponent physicComponent;
   public CollisionComponent collisionComponent;
   

   public Actor() {
       components = new VectorFlash<ActorComponent>();
       this.enabled = true;
       this.started = false;
   }

   /// <summary>
   /// Sets started before the loop, and starts every component whether or not it is enabled.
   /// </summary>
   public virtual void start() {
      this.started = true;
     for (int i =0; i< components.length; i++)
     {
        ActorComponent comp =  components[i];
        comp.start();
     }
	}
   
   public virtual void update() {
     for (int i =0; i< components.length; i++)
     {
        ActorComponent comp =  components[i];
        if(comp.enabled) comp.update();
     }
   }
   
   public virtual void refresh() {
      for (int i =0; i< components.length; i++)
      {
         ActorComponent comp =  components[i];
         comp.refresh();
      }
   }
   
   public virtual void destroy() {
      for (int i =0; i< components.length; i++)
      {
         ActorComponent comp =  components[i];
         comp.destroy();
      }
      // The fresh empty list means later update, refresh or destroy calls on this actor find no
      // components to reach.
      this.destroyed = true;
      this.components = new VectorFlash<ActorComponent>() ;
   }
   
   /// <summary>
   /// Sets the back-reference to this actor; adding the same component twice puts it in the list
   /// twice.
   /// </summary>
   public virtual ActorComponent addComponent(ActorComponent component ) {
      components.push(component);
      component.actor =this;
      return component;
   }

   public virtual void removeComponent(ActorComponent component) {
      // A null argument is ignored, and only the first matching entry is destroyed and removed.
      if(component == null) return;
      for (int i =0; i< components.length; i++)
      {
         ActorComponent comp =  components[i];
         if(comp == component) {
            comp.destroy();
            components.splice(i,1);
            break;
         }
      }
   }

}
