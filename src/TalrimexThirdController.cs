/*
 * Moves a CharacterController from axis input. Input is read only while grounded, so airborne
 * motion keeps its last horizontal velocity. Q and E turn the body at RotateSpeed degrees per
 * second, and the rotation is passed to the camera every frame.
 */
using UnityEngine;
public class TalrimexThirdController : MonoBehaviour {

	public CharacterController controller;
    public float NormalSpeed = 6.0F;
	public float RotateSpeed;
    public float jumpSpeed = 8.0F;
    public float gravity = 20.0F;
	public float speed;
	public TalrimexCamera mCamera;

	public Animator mAnimator;

	public float DashForce;
    private Vector3 moveDirection = Vector3.zero;
    void Update()
    {
		
        if (controller.isGrounded)
		{
			moveDirection = new Vector3(Input.GetAxis ("Horizontal"), 0.0F, Input.GetAxis ("Vertical"));
			moveDirection = transform.TransformDirection(moveDirection);
			moveDirection *= speed;

			mAnimator.SetFloat("MoveDir", Input.GetAxis ("Vertical"));

			if (Input.GetButton ("Jump")) {
				moveDirection.y = jumpSpeed;
				mAnimator.SetTrigger("TriggerJump");
			}

			if (Input.GetKey (KeyCode.LeftShift)) {
				mAnimator.SetTrigger("TriggerDash");
			}
		}
		// Gravity builds up every frame and is overwritten by the grounded recompute; with gravity
		// 20 and jumpSpeed 8, a jump rises for 8 / 20 = 0.4 s.
		moveDirection.y -= gravity * Time.deltaTime;
		controller.Move(moveDirection * Time.deltaTime);

		if (Input.GetKey (KeyCode.Q)) {
			transform.Rotate (Vector3.down * Time.deltaTime * RotateSpeed);
		}

		if (Input.GetKey (KeyCode.E)) {
			transform.Rotate (Vector3.up * Time.deltaTime * RotateSpeed);
		}

		mCamera.UpdateCamera (transform.rotation);
	
    }


void FireSystem()
	{

	}

}
