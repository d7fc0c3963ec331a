/*
 * Gives table-based sine and cosine at half-degree steps plus 2D helpers for squared distance and
 * heading in degrees; init must run before myCos or mySin, and repeat calls do nothing.
 */
using System;
using Boo.Lang;

[Serializable] public class MyMath
{
      [System.NonSerializedAttribute] static public bool isInit = false;
      [System.NonSerializedAttribute] static public VectorFlash<double> tabCos =  new VectorFlash<double>();
      [System.NonSerializedAttribute] static public VectorFlash<double> tabSin =  new VectorFlash<double>();
      
      static public void init() {
         if(MyMath.isInit) return;
         MyMath.isInit=true;
         // Entry i holds the value at i/2 degrees, since i*PI/360 radians equals i/2 degrees,
         // covering 0 to 359.5.
         float factor = Math.PI/360;
         for (int i = 0;  i < 720; i++) {
             tabCos.push(Math.cos(i*factor));
             tabSin.push(Math.sin(i*factor));
         }
         // Entry 360 is sine of 180 degrees, forced to exact zero.
         tabSin[360]=0.0;
      }
      
      static public float myCos(double n) {
         return (float)tabCos[getIndex(n)];
      }
      
      static public float mySin(double n) {
         return (float)tabSin[getIndex(n)];
      }
      
      static private int getIndex(double n) {
         while(n<0) n+=360;
         while(n>=360) n-=360;
         // Wraps n into 0 up to under 360 and doubles it, e.g. -269.7 becomes 90.3 and index 180.
         return (int)Math.floor((float)(n*2));
      }

      static public float distSquared(double x1,double y1,double x2,double y2)
      {
		 float xDist = (float)(x1-x2);
		 float yDist = (float)(y1-y2);
		 return xDist*xDist+yDist*yDist;
      }
      
      /// <summary>
      /// Takes both x values before both y values; vx 0 and vy 1 give 90 degrees.
      /// </summary>
      static public float GetRotation(double x1,double x2,double y1,double y2){
         float vx = (float)(x1-x2);
         float vy = (float)(y1-y2);
         return GetRotationFromVelocity(vx,vy);
      }
      
      static public float GetRotationFromVelocity(double vx,double vy){
         float rotation = Math.atan2((float)vy, (float)vx);
         return rotation/Math.PI*180;
      }
      
}
