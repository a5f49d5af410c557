/// <summary>
/// Moves a CharacterController from input, with jumping and gravity.
/// </summary>
[System.Serializable]
public class moveA : UnityEngine.MonoBehaviour {
    public float speed;
    public float jumpSpeed;
    public float gravity;
    private UnityEngine.Vector3 moveDirection;
    public moveA() {
        speed = 6f;
        jumpSpeed = 8f;
        gravity = 20f;
        moveDirection = UnityEngine.Vector3.zero;
    }
    public virtual void Update() {
        UnityEngine.CharacterController controller = (UnityEngine.CharacterController) gameObject.GetComponent(typeof(UnityEngine.CharacterController));
        // Input and jumping apply only while grounded; in the air, the last horizontal velocity is
        // kept.
        if (controller.isGrounded) {
            moveDirection = new UnityEngine.Vector3(UnityEngine.Input.GetAxis("Horizontal"), 0, UnityEngine.Input.GetAxis("Vertical"));
            moveDirection = transform.TransformDirection(moveDirection);
            moveDirection *= speed;
            if (UnityEngine.Input.GetButton("Jump")) moveDirection.y = jumpSpeed;
        }
        // Gravity is applied every frame, grounded or not, so the controller keeps being pushed
        // down onto the ground.
        moveDirection.y -= gravity * UnityEngine.Time.deltaTime;
        controller.Move(moveDirection * UnityEngine.Time.deltaTime);
    }
}
