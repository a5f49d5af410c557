/// <summary>
/// Drives the character from input: the horizontal axis turns it, the vertical axis moves it along
/// its facing, Jump and gravity feed a vertical velocity, and Fire1 launches bulliprefab. Hits and
/// triggers change HealthControl.LIVES, the respawn spot and the time scale. Update or a fallout
/// hit sets dead, and LateUpdate, which runs after every Update that frame, moves the player to
/// respawn and resets the camera.
/// </summary>
[System.Serializable]
[UnityEngine.RequireComponent(typeof(UnityEngine.CharacterController))]
public class PlayerController : UnityEngine.MonoBehaviour {
    public float speed;
    public float rotatespeed;
    public UnityEngine.Transform respawn;
    public float jumpSpeed;
    public float gravity;
    private UnityEngine.Vector3 moveDirection;
    public UnityEngine.Transform bulliprefab;
    private bool dead;
    public float damageRate;
    /// <summary>
    /// Game time before which contact with an enemy cannot cost another life.
    /// </summary>
    private float nextDamage;
    public PlayerController() {
        speed = 20f;
        rotatespeed = 20f;
        jumpSpeed = 8f;
        gravity = 20f;
        moveDirection = UnityEngine.Vector3.zero;
        damageRate = 0.1f;
    }
    public virtual void OnTriggerEnter(UnityEngine.Collider collision) {
        if (((UnityEngine.Component)collision).gameObject.tag == "checkpoint") {
            // Saves the player's current position into the object named ReSpawnPoint, then removes
            // the checkpoint so it triggers only once.
            UnityEngine.GameObject.Find("ReSpawnPoint").transform.position = ((UnityEngine.Component)this).transform.position;
            UnityEngine.Object.Destroy((UnityEngine.Object)((UnityEngine.Component)collision).gameObject);
        }
    }
    public virtual System.Collections.IEnumerator OnControllerColliderHit(UnityEngine.ControllerColliderHit hit) {
        if (hit.gameObject.tag == "fallout") {
            dead = true;
            HealthControl.LIVES--;
        }
        if (hit.gameObject.tag == "Enemy" && !(UnityEngine.Time.time <= nextDamage)) {
            // With damageRate 0.1, contact with an Enemy costs at most one life per 0.1 seconds,
            // which is up to 10 per second.
            nextDamage = UnityEngine.Time.time + damageRate;
            HealthControl.LIVES--;
        }
        if (hit.gameObject.tag == "cogumelo") {
            print("cogumelo");
            UnityEngine.Time.timeScale = 0.5f;
            // WaitForSeconds counts scaled time, so at 0.5 scale the slow motion lasts about 10
            // real seconds.
            yield return new UnityEngine.WaitForSeconds(5F);
            UnityEngine.Time.timeScale = 1;
        }
    }
    public virtual void Update() {
        if (HealthControl.LIVES == 0) {
            print("morri");
            dead = true;
            // Refills the count to 3 lives after flagging the respawn.
            HealthControl.LIVES += 3;
        }
        UnityEngine.CharacterController controller = (UnityEngine.CharacterController) gameObject.GetComponent(typeof(UnityEngine.CharacterController));
        transform.Rotate(0, UnityEngine.Input.GetAxis("Horizontal") * rotatespeed, 0);
        UnityEngine.Vector3 forward = transform.TransformDirection(UnityEngine.Vector3.forward);
        float curSpeed = speed * UnityEngine.Input.GetAxis("Vertical");
        controller.SimpleMove(forward * curSpeed);
        if (UnityEngine.Input.GetButton("Jump")) moveDirection.y = jumpSpeed;
        // Gravity lowers the vertical speed each frame: a jump at 8 with gravity 20 stops rising
        // after 0.4 seconds.
        moveDirection.y -= gravity * UnityEngine.Time.deltaTime;
        controller.Move(moveDirection * UnityEngine.Time.deltaTime);
        if (UnityEngine.Input.GetButtonDown("Fire1")) {
            object bulli = UnityEngine.Object.Instantiate(bulliprefab, (UnityEngine.GameObject.Find("spawnpoint").transform.position), UnityEngine.Quaternion.identity);
            UnityScript.Lang.UnityRuntimeServices.Invoke(UnityScript.Lang.UnityRuntimeServices.GetProperty(bulli, "rigidbody"), "AddForce", new object[] {
                transform.forward * 2000
            }, typeof(UnityEngine.MonoBehaviour));
        }
    }
    public virtual void LateUpdate() {
        if (dead) {
            transform.position = respawn.transform.position;
            UnityEngine.GameObject.Find("Main Camera").transform.position = new UnityEngine.Vector3(0, 4, -10);
            dead = false;
        }
    }
}
