/*
 * Holds arrays of candidate assets, one array per asset setting of GameConstructor under the same
 * field name, as plain public fields on a component with no logic of its own.
 */
using CyneVik.GameConstructor;
using CyneVik.GameExporter;
using System;
using UnityEngine;
using UnityEngine.Serialization;

namespace CyneVik.GameConstructor
{
    public class GameConstructorValues : MonoBehaviour
    {
		public AudioClip[] music;


        public UnityEngine.Object[] lockImage;

		public UnityEngine.Object[] button;

		public UnityEngine.Object[] windowBackground;


		public UnityEngine.Object[] atlasBike;
		public UnityEngine.Object[] level1CollectionAtlas;
		public UnityEngine.Object[] level3CollectionAtlas;
		public UnityEngine.Object[] level15CollectionAtlas;
		public UnityEngine.Object[] chapter2ACollectionAtlas;
		public UnityEngine.Object[] chapter2BCollectionAtlas;
	}
}
