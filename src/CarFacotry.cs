using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The car models loaded for a race, cached by name until they are released.
/// </summary>
public class CarFacotry
{
	private static Dictionary<string, GameObject> cars = new Dictionary<string, GameObject>();

	public static void RelleaseAll()
	{
		foreach (GameObject car in cars.Values)
		{
			Object.Destroy(car);
		}
		cars.Clear();
	}
}

/// <summary>
/// The materials loaded for the cars, cached by name until they are released.
/// </summary>
public class MaterialFactory
{
	private static Dictionary<string, Material> materials = new Dictionary<string, Material>();

	public static void ReleaseAll()
	{
		foreach (Material material in materials.Values)
		{
			Resources.UnloadAsset(material);
		}
		materials.Clear();
	}
}
