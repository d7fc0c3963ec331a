/*
 * Keeps a list of actors and drives them each frame: update first starts any actor not yet started
 * and updates the enabled ones, then drops every actor flagged destroyed. destroyAll only flags
 * actors, so they stay in the list, and count in getNbActive, until the next update removes them.
 */
using System;
using Boo.Lang;
using UnityScript.Lang;
[Serializable] public class ActorObjectManager {
   public string debugName;
   public VectorFlash<Actor> actorList;
   
   public ActorObjectManager() {
      this.debugName = "";
      this.actorList = new VectorFlash<Actor>();
   }

   public virtual void add( Actor actor) {
      actorList.push(actor);
   }
   
   public virtual void update() {
      updateChildren();
      removeDestroyedChildren();
   }
      

   private void updateChildren() {
      Actor currentActor;
      for(int i =0; i< actorList.length; i++)
      {
         currentActor = actorList[i];
		 // Actors destroyed earlier in this same pass are skipped, so a destroyed actor is never
		 // started or updated.
		 if(currentActor.destroyed){ continue; }
		   
         // Start runs even for a disabled actor, and in the same pass as its first update.
         if(currentActor.started==false) 
		 	currentActor.start();
         if(currentActor.enabled) 
		 	currentActor.update();
      }
   }
   
   private void removeDestroyedChildren() {
      Actor currentActor;
      for(int i =0; i< actorList.length; i++)
      {
         currentActor = actorList[i];
         if(currentActor.destroyed)  {
            actorList.splice(i,1);
            // Stepping back keeps the actor that shifted into slot i from being skipped, as when
            // two destroyed actors sit side by side.
            i--;
         }
      }
   }
   
   public virtual void refresh() {
      Actor currentActor;
      for(int i =0; i< actorList.length; i++)
      {
         currentActor = actorList[i];
         currentActor.refresh();
      }
   }
   
   public virtual int  getNbActive()
   {
   	  return actorList.length;
   }
   
   public virtual void destroy() {
      for(int i =0; i< actorList.length; i++)
      {
         Actor actor = actorList[i];
         if(!actor.destroyed)
            actor.destroy();
      }
      actorList = new VectorFlash<Actor>() ;
   }
      
   public virtual void destroyAll(Type theClass) {
      for(int i =0; i< actorList.length; i++)
      {
         Actor ac = actorList[i];
         if(Utils.myIsInstanceOfClass(ac,theClass))
            ac.destroy();
      }
   }
   
   public virtual UnityScript.Lang.Array appendAllInstanceOf(Type theClass, UnityScript.Lang.Array outputArray)
   {
      for(int i =0; i< actorList.length; i++)
      {
         Actor ac = actorList[i];
         if(Utils.myIsInstanceOfClass(ac,theClass))
            outputArray.push(ac);
      }
      return outputArray;
   }

   
}
