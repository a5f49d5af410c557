/// <summary>
/// Defines empty callMenu and Main hooks and performs no work.
/// </summary>
[System.Serializable]
public class LevelComplete : UnityEngine.MonoBehaviour {
    public LevelComplete() {
    }

    public  virtual void callMenu() {
    }

    public  virtual void Main() {
    }

}
