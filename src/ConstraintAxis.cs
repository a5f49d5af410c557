/// <summary>
/// Names the three axes X, Y and Z with the integer values 0, 1 and 2.
/// </summary>
[System.Serializable]
public enum ConstraintAxis : int {
    X = 0,
    Y = 1,
    Z = 2
}
