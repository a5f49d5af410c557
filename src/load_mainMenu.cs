/// <summary>
/// mainmenu loads the Candyzilla_MainMenu scene by name whenever something calls it.
/// </summary>
[System.Serializable]
public class load_mainMenu : UnityEngine.MonoBehaviour {
    public load_mainMenu() {
    }

    public  virtual void mainmenu() {
        UnityEngine.Application.LoadLevel("Candyzilla_MainMenu");
    }

    public  virtual void Main() {
    }

}
