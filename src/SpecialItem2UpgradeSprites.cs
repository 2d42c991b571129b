// The special-item shelf's sprites, one set per upgrade level, one sprite per shelf slot.
using UnityEngine;

public class SpecialItem2UpgradeSprites : MonoBehaviour {

	[System.Serializable]
	public class UpgradeSprites {
		public Sprite[] sprites;
	}

	public UpgradeSprites[] specialItem2Upgrade;
}
