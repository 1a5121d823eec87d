/*
 * Static wrapper over UnityEngine.Random, sharing its global seed.
 */
using System;
using UnityEngine;

public class RandomConfig
{
	public static int seed
	{
		get
		{
			return UnityEngine.Random.seed;
		}
		set
		{
			UnityEngine.Random.seed = value;
		}
	}

	public static int Range(int min, int max)
	{
		return UnityEngine.Random.Range(min, max);
	}

	public static float Range(float min, float max)
	{
		return UnityEngine.Random.Range(min, max);
	}

	public static int RangeInvert(int min, int max)
	{
		// Multiplying two uniform values favours small results: 0.5 × 0.5 × 10 gives floor(2.5) =
		// 2.
		return Mathf.FloorToInt(UnityEngine.Random.value * UnityEngine.Random.value * max);
	}
}
