/// <summary>
/// Connects the game to the hosting web page's portal script and draws a debug panel. Awake keeps
/// one primary instance alive across scene loads, Start asks the page to initialise the portal API
/// with OnKongregateAPILoaded as the callback, and that callback fills userId, the static username
/// and gameAuthToken and sets isKongregate. While debugmode is on, OnGUI shows this state and lets
/// a stat name and value be edited and submitted.
/// </summary>
[System.Serializable]
public class KongregateAPI : UnityEngine.MonoBehaviour {
    public bool debugmode;
    public bool isKongregate;
    public int userId;
    public static string username = "Guest";
    public string gameAuthToken;
    public bool primaryScript;
    public string stat;
    public int statValue;

    /// <summary>
    /// debugmode defaults to true, so the debug panel is drawn unless the serialized value is
    /// switched off.
    /// </summary>
    public KongregateAPI() {
        this.debugmode = true;
        this.gameAuthToken = string.Empty;
        this.stat = "stat";
    }

    public  virtual void OnKongregateAPILoaded(System.Object userInfoString) {
        this.isKongregate = true;
        UnityEngine.Debug.Log("ON KONG");
        // The callback string is split on '|' into id, name and token: "42|guest2|abc" gives
        // userId 42, username "guest2" and gameAuthToken "abc"; fewer than three parts makes the
        // indexing fail.
        System.Object parts = UnityScript.Lang.UnityRuntimeServices.Invoke(userInfoString, "Split", new System.Object[] {
                    '|'}, typeof(UnityEngine.MonoBehaviour));
        this.userId = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new System.Object[] {
                                Boo.Lang.Runtime.RuntimeServices.GetSlice(parts, string.Empty, new System.Object[] {
                                        0})}, typeof(UnityEngine.MonoBehaviour)));
        username = ((string)(Boo.Lang.Runtime.RuntimeServices.Coerce(Boo.Lang.Runtime.RuntimeServices.GetSlice(parts, string.Empty, new System.Object[] {
                            1}), typeof(string))));
        this.gameAuthToken = ((string)(Boo.Lang.Runtime.RuntimeServices.Coerce(Boo.Lang.Runtime.RuntimeServices.GetSlice(parts, string.Empty, new System.Object[] {
                            2}), typeof(string))));
    }

    public  virtual void OnGUI() {
        if (this.debugmode) {
            if (this.isKongregate) {
                UnityEngine.GUILayout.Label("Connected!");
                UnityEngine.GUILayout.Label(("UserID: " + this.userId));
                UnityEngine.GUILayout.Label(("UserName: " + username));
                UnityEngine.GUILayout.Label(("gameAuthToken: " + this.gameAuthToken));
            } else {
                UnityEngine.GUILayout.Label("Not Connected");
            }
            UnityEngine.GUILayout.BeginHorizontal();
            this.stat = UnityEngine.GUILayout.TextField(this.stat, UnityEngine.GUILayout.Width(100));
            if (UnityEngine.GUILayout.Button("-")) {
                // Math.Max keeps the value from going below zero: at 0, pressing - gives Max(0,
                // -1) = 0, while + has no upper limit.
                this.statValue = System.Math.Max(0, this.statValue - 1);
            }
            UnityEngine.GUILayout.Label(System.Convert.ToString(this.statValue));
            if (UnityEngine.GUILayout.Button("+")) {
                this.statValue = (this.statValue + 1);
            }
            if (UnityEngine.GUILayout.Button("sumbit stat!")) {
                // ExternalCall invokes the page's kongregate.stats.submit with the stat name and
                // current value, so it needs a hosting web page to reach.
                UnityEngine.Application.ExternalCall("kongregate.stats.submit", new System.Object[] {
                            this.stat,
                            this.statValue});
            }
            UnityEngine.GUILayout.EndHorizontal();
        }
    }

    public  virtual void Awake() {
        bool primaryFound = false;
        // If a scanned instance is already marked primary, this GameObject is destroyed; otherwise
        // this instance becomes primary.
        KongregateAPI[] scripts = (UnityEngine.Object.FindObjectsOfType(typeof(KongregateAPI)) as KongregateAPI[]);
        for (int i = 0; (i < scripts.Length); ++i) {
            if (scripts[i].primaryScript) {
                primaryFound = true;
            }
        }
        if (primaryFound) {
            UnityEngine.Object.Destroy(((UnityEngine.Component)(this)).gameObject);
        } else {
            this.primaryScript = true;
        }
        UnityEngine.Object.DontDestroyOnLoad(this);
    }

    public  virtual void Start() {
        // The JavaScript calls initAPI only if kongregateUnitySupport is defined on the page;
        // without it the callback never arrives and isKongregate stays false.
        UnityEngine.Application.ExternalEval((("if(typeof(kongregateUnitySupport) != \'undefined\')" + "{") + (" kongregateUnitySupport.initAPI(\'KongregateAPI\', \'OnKongregateAPILoaded\');" + "}")));
    }

    public  virtual void Main() {
    }

}
