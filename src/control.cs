using System;
using UnityEngine;

[Serializable]
public class control : MonoBehaviour
{
	// The hero's lives; an enemy shot takes one while any are left.
	public static int heroLive = 3;
}
