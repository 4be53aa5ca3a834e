using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The Harlem effect: its objects are shown while the dance runs and hidden after it.
/// </summary>
public class Harlem : MonoBehaviour
{
	// Единственный инстанс
	public static Harlem Instance = null;

	public List<GameObject> EffectObjects = new List<GameObject>();

	void Awake()
	{
		Instance = this;
	}

	public void Prepare()
	{
		EffectObjects.ForEach(p => p.SetActiveRecursively(true));
	}

	public void Finish()
	{
		EffectObjects.ForEach(p => p.SetActiveRecursively(false));
	}
}
