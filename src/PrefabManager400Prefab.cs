/*
 * Gives each entry of metaFlas a block of consecutive prefab indices, as many as its numTextures.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class PrefabManager400Prefab : PrefabManager {

	#region Public methods

	public PrefabManager400Prefab() {
	}

	#endregion
	#region Overrides of PrefabManager

	protected override void Init() {
		base.Init();

		_numPrefabs = 0;
		for(int i = 0; i < this.metaFlas.Length; ++i) {
			// Each offset is the running total before that entry: counts 3 and 5 give offsets 0
			// and 3, and a total of 8.
			this.metaFlas[i].indexOffset = _numPrefabs;
			_numPrefabs += this.metaFlas[i].numTextures;
		}

	}

	public override int numPrefabs {
		get {
			int total = 0;
			for( int i = 0; i < this.metaFlas.Length; ++i) total += this.metaFlas[i].numTextures;
			return total;
		}
	}

	#endregion

	#region Private members

	int _numPrefabs;

	#endregion
}
