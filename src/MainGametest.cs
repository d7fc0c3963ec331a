/*
 * Test setup: places one effect clip at (0, 480), reaches two levels into first children to find
 * named text fields and nudges one 6 units right; recurStop stops only direct MovieClip children.
 */
using UnityEngine;
using System;

[System.Serializable]
public class MainGametest : EmptyMainGame
{
	public MainGametest(){}

	public override void init ()
	{

		MovieClip m = null;

		m = new FX_BOAT_BACKGROUNDCHANGE();
		m.x = 0 ;
		m.y = 480 ;
		this.addChild(m);

		MovieClip mChild = (MovieClip)m.getChildAt(0);

		MovieClip childOfOne = (MovieClip)mChild.getChildAt(0);


		TextField text= childOfOne.getChildByName("AUTO_0") as TextField;
		TextField text2= childOfOne.getChildByName("AUTO_1") as TextField;


		text.x += 6;

	}

	public override void recurStop (MovieClip m){

		for(int i=0; i<m.numChildren;i++){
			MovieClip toStop  = m.getChildAt(i) as MovieClip;
			if(toStop!=null){
				     toStop.stop();
			}
		}
	}

	public override void update ()
	{
	}
}
