/// <summary>
/// Two states: On is stored as 0 and Off as 1.
/// </summary>
[System.Serializable]
public enum Status : int {
    On = 0,
    Off = 1
}
