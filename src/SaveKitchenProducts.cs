// One product's saved state in the save; the slots are sized by GameData.
[System.Serializable]
public class SaveKitchenProducts {
}
