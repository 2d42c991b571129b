// One ingredient's saved state in the save; the slots are sized by GameData.
[System.Serializable]
public class SaveKitchenIngredients {
}
