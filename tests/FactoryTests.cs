/*
 * Checks the animation and sound factory tables one id at a time.
 */
using System;
using System.Collections.Generic;
using Xunit;

public class FactoryTests
{
	[Fact]
	public void EveryRegisteredAnimationAndSoundIdHasItsOwnClassTheFactoriesCanBuild()
	{
		// A negative ID_FX_ROCK1 makes the count zero, and the next assertion then fails.
		int animations = AnimationFactory.ID_FX_ROCK1 >= 0 ? AnimationFactory.allAnimationClass.length : 0;
		Assert.True(animations > 200);
		HashSet<Type> seen = new HashSet<Type>();
		for (int i = 0; i < animations; i++)
		{
			Type t = AnimationFactory.allAnimationClass[i];
			// GetConstructor with Type.EmptyTypes finds only a public parameterless constructor.
			Assert.True(typeof(FlashAnimation).IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null, "animation id " + i);
			Assert.True(seen.Add(t), "animation id " + i + " repeats " + t.Name);
		}
		int sounds = SfxFactory.allSoundClass.length;
		Assert.True(sounds > 100);
		// Sounds are checked by building one for each id.
		for (int i = 0; i < sounds; i++) Assert.IsAssignableFrom<Sound>(SfxFactory.createSound(i));
	}
}
