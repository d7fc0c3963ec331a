/*
 * Exposes a shared speed factor, defaulting to 1, and reads the current time through FlashUtils.
 */
using System;
using UnityEngine;

[Serializable] public class GameSpeed {
   [System.NonSerializedAttribute] public static  float speed = 1.0f;

   static public float getSpeed() {
      return GameSpeed.speed;
   }
   
   static public float getTime() {
      return FlashUtils.myGetTime() ;
   }
   
}
