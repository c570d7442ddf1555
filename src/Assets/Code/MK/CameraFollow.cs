/*
 * Each frame, after other updates have run, eases the camera toward an offset from Main's aim
 * position and turns it toward a target rotation. The game status picks the battle or the forward
 * settings, and only the battle settings add the aim yaw. Field of view moves toward its target in
 * fixed steps. ChangeCameraNow jumps straight to the settings' pose and field of view, and it
 * picks the battle settings only for the battle and next states.
 */
using UnityEngine;
using System;

[Serializable]
public class CameraInfo{
	public Vector3 distance;
	public Vector3 angles;

	public float fieldOfView;
}
public class CameraFollow : MonoBehaviour {
	public Main main;
	public CameraInfo forwardCamera;
	public CameraInfo battleCamera;
	public Transform animTF;
	public Vector3 animP;
	public float cameraFOV = 0;
	// Update is called once per frame
	void LateUpdate () {
		CameraInfo camInfo;
		Vector3 rYaw;
		if( main.status == Main.GameStatus.waitBattle ||
			main.status == Main.GameStatus.battle ||
			main.status == Main.GameStatus.next){
			camInfo = battleCamera;
			rYaw = new Vector3 (0, Main.GetAimRY (), 0);
		}else{
			camInfo = forwardCamera;
			rYaw = Vector3.zero;
		}

		// The field of view moves 50 degrees per second while animP is set and 100 otherwise, so
		// at 60 fps it moves about 1.67 degrees per frame at the faster rate.
		float rspFov = (animP.magnitude > 0 ? 50 : 100) * Time.deltaTime;
		float tarFov = 100;
		if (cameraFOV > 0) {
			tarFov = cameraFOV;
		} else {
			tarFov = camInfo.fieldOfView;
		}
		// Once the field of view is within one step of the target it snaps onto it, so it cannot
		// overshoot back and forth.
		if (Camera.main.fieldOfView > tarFov + rspFov) { 
			Camera.main.fieldOfView -= rspFov;
		} else if(Camera.main.fieldOfView < tarFov - rspFov){
			Camera.main.fieldOfView += rspFov;
		}else{
			Camera.main.fieldOfView = tarFov;
		}
		
		Vector3 aimP = Main.GetAimPos ();
		Vector3 tP = aimP + camInfo.distance;

		float rsp = 8 * Time.deltaTime;
		// The Lerp fraction is the step divided by the remaining distance, so the camera moves at
		// about 8 units per second. When it is closer than one step the fraction goes above 1,
		// Lerp clamps it, and the camera lands on tP.
		transform.position = Vector3.Lerp (transform.position, tP, rsp / (tP - transform.position).magnitude);

		Vector3 angle = camInfo.angles + rYaw;
		rsp = 5 * Time.deltaTime;
		Quaternion tarRot = Quaternion.identity;
		// The look target is chosen in order: animTF with a small offset, then animP if it is
		// non-zero, then the fixed settings angles. A zero animP counts as unset.
		if (animTF != null) {
			tarRot = Quaternion.LookRotation (animTF.position + new Vector3 (-0.1f, 0.9f, 0) - transform.position, Vector3.up);

		} else if (animP.magnitude > 0) {
			tarRot = Quaternion.LookRotation (animP - transform.position, Vector3.up);
		} else {
			tarRot = Quaternion.Euler (angle);
		}
		transform.rotation = Quaternion.Lerp (transform.rotation, tarRot, rsp);
	}

	public void ChangeCameraNow(){
		CameraInfo camInfo;
		Vector3 rYaw;
		if(main.status == Main.GameStatus.battle || main.status == Main.GameStatus.next){
			camInfo = battleCamera;
			rYaw = new Vector3 (0, Main.GetAimRY (), 0);
		}else{
			camInfo = forwardCamera;
			rYaw = Vector3.zero;
		}

		Vector3 aimP = Main.GetAimPos ();
		Camera.main.fieldOfView = camInfo.fieldOfView;
		Vector3 pos = aimP + camInfo.distance;
		Vector3 angle = camInfo.angles + rYaw;

		transform.position = pos;
		Quaternion tarRot = Quaternion.Euler (angle);
		transform.rotation = tarRot;
	}
}
