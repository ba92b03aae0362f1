/*
 * Serializable name and value pair, both stored as plain strings.
 */
using UnityEngine;
using System;

namespace RenraRen.Unity.UTiled
{
	[Serializable]
	public class UTiledProperty
	{
		[SerializeField]
		public string Name;

		[SerializeField]
		public string Value;
	}
}
