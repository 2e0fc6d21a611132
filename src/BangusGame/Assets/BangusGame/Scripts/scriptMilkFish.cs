/*
 * Controls one fish in a level. It patrols back and forth along z, reacts to the mouse through
 * raycasts against its child colliders, and when clicked adds one to the shared scriptGame count
 * and plays a short capture effect before respawning. Each frame Update copies EnableControls from
 * scriptGame, handles hovering (cube flips direction, sphere changes speed) and the catch, calls
 * funcSERG to advance the effect, and then moves the fish if it is not caught. The effect is a
 * state machine in nSERGFlag: 1 starts it, 2 animates for one second, 3 re-enables colliders and
 * respawns, and 4 is idle.
 */
using System;

[Serializable]
public class scriptMilkFish : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject goSphereCollider;

	public UnityEngine.GameObject goCapsuleCollider;

	public UnityEngine.GameObject goCubeCollider;

	public UnityEngine.GameObject goBaseCubeCollider;

	public UnityEngine.GameObject goMAIN;

	public scriptGame ScriptGame;

	public float SphereColliderTimer;

	/// <summary>
	/// Direction state. In state 1 the fish turns back once z passes 20, and in state 2 once z
	/// drops below -20. Random.Range(1, 3) yields only 1 or 2 because the integer overload excludes
	/// its upper bound.
	/// </summary>
	public int FlagAi = 1;

	public float FlagAiTimer;

	public float AnimationSpeed = 0.1f;

	public float MoveForwardSpeed = 1f;

	public float nMoveForwardSpeedLevel = 1f;

	/// <summary>
	/// This is 0 until a catch. It is set to 1 so that the catch is counted once, and it is reset
	/// to 0 at respawn.
	/// </summary>
	public int HasGotObject;

	public bool HasCatchedObject;

	public UnityEngine.Vector3 vTmp;

	public UnityEngine.AudioSource asGotIt;

	public UnityEngine.GameObject goSERG1;

	public UnityEngine.GameObject goSERG2;

	public UnityEngine.Vector3 vSERG1;

	public UnityEngine.Vector3 vSERG2;

	public int nSERGFlag;

	public float nSERGTimer;

	public UnityEngine.Vector3 vP;

	public int nSERG1animFlag;

	public int nSERG2animFlag;

	public bool EnableControls = true;

	public UnityEngine.Vector3 vMP;

	public bool FishwasCatch;

	public UnityEngine.GameObject DetectorCollider;

	public virtual void Start()
	{
		MoveForwardSpeed = UnityEngine.Random.Range(0.5f, 10f);
		FlagAi = UnityEngine.Random.Range(1, 3);
		ScriptGame = (scriptGame)goMAIN.GetComponent(typeof(scriptGame));
		nMoveForwardSpeedLevel = UnityEngine.PlayerPrefs.GetFloat("gMoveForwardSpeedLevel");
		goSERG1 = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(goSERG1);
		goSERG2 = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(goSERG2);
	}

	public virtual void Awake()
	{
		MoveForwardSpeed = UnityEngine.Random.Range(0.5f, 10f);
		FlagAi = UnityEngine.Random.Range(1, 3);
		ScriptGame = (scriptGame)goMAIN.GetComponent(typeof(scriptGame));
		nMoveForwardSpeedLevel = UnityEngine.PlayerPrefs.GetFloat("gMoveForwardSpeedLevel");
		goSERG1 = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(goSERG1);
		goSERG2 = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(goSERG2);
	}

	public virtual void Update()
	{
		// This runs before the hover checks, so on Android the fish moves at 20 unless a hover in
		// the same frame sets the level speed.
		if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.Android)
		{
			MoveForwardSpeed = 20;
			DetectorCollider.active = false;
		}

		EnableControls = ScriptGame.EnableControls;
		// The check runs every frame, so a pointer resting on the cube flips FlagAi on each frame
		// it stays there. The speed is also set to the value loaded from gMoveForwardSpeedLevel.
		if (MouseOver3DObjectWithTag(goCubeCollider.collider.tag) && EnableControls)
		{
			if (FlagAi == 1)
			{
				FlagAi = 2;
			}
			else
			{
				if (FlagAi == 2)
				{
					FlagAi = 1;
				}
			}

			MoveForwardSpeed = nMoveForwardSpeedLevel;
		}

		// Hovering the sphere disables it, which stops this speed change from retriggering until
		// the timer below turns it back on.
		if (MouseOver3DObjectWithTag(goSphereCollider.collider.tag) && EnableControls)
		{
			goSphereCollider.collider.enabled = false;
			MoveForwardSpeed = nMoveForwardSpeedLevel;
		}

		if (goSphereCollider.collider.enabled == false)
		{
			SphereColliderTimer += UnityEngine.Time.deltaTime;
			// At 60 fps about 30 frames pass before the sphere is re-enabled and the timer
			// restarts from 0.
			if (SphereColliderTimer >= 0.5f)
			{
				SphereColliderTimer = 0;
				goSphereCollider.collider.enabled = true;
			}
		}

		// FishwasCatch takes the same path as a click. The HasGotObject check keeps the count from
		// rising again while the capture effect plays.
		if ((MouseClick3DObjectWithTag(goCapsuleCollider.collider.tag) && EnableControls) || FishwasCatch)
		{
			if (HasGotObject == 0)
			{
				HasGotObject = 1;
				// The position at the moment of the catch becomes the effect's anchor and the base
				// of the respawn point.
				vTmp = transform.position;
				nSERGFlag = 1;
				ScriptGame.nCollectedBangus = ScriptGame.nCollectedBangus + 1;
			}
		}

		// This repeats every frame while the fish is caught, so the colliders stay off and the
		// swim animation speed is re-rolled between 3 and 8 each frame.
		if (HasGotObject == 1)
		{
			goCubeCollider.collider.enabled = false;
			goSphereCollider.collider.enabled = false;
			goCapsuleCollider.collider.enabled = false;
			animation["Swim"].speed = UnityEngine.Random.Range(3f, 8f);
			animation.CrossFade("Swim");
			HasCatchedObject = true;
		}

		// The call runs every frame but does nothing while nSERGFlag is 0 or 4.
		funcSERG(vTmp);
		if (!HasCatchedObject)
		{
			// Translate moves along the fish's local forward axis scaled by deltaTime, so at speed
			// 5 it covers 5 units per second.
			if (FlagAi == 1)
			{
				animation.CrossFade("Swim");
				animation["Swim"].speed = AnimationSpeed * MoveForwardSpeed;
				var rotation = transform.rotation;
				rotation.y = 0f;
				transform.rotation = rotation;
				transform.Translate(UnityEngine.Vector3.forward * MoveForwardSpeed * UnityEngine.Time.deltaTime);
				// The ±20 bounds keep the fish patrolling between z -20 and 20, with a fresh
				// random speed for each leg.
				if (transform.position.z > 20f)
				{
					MoveForwardSpeed = UnityEngine.Random.Range(0.5f, 10f);
					FlagAi = 2;
				}
			}
			else
			{
				if (FlagAi == 2)
				{
					animation.CrossFade("Swim");
					animation["Swim"].speed = AnimationSpeed * MoveForwardSpeed;
					var rotation = transform.rotation;
					rotation.y = -180f;
					transform.rotation = rotation;
					transform.Translate(UnityEngine.Vector3.forward * MoveForwardSpeed * UnityEngine.Time.deltaTime);
					if (transform.position.z < -20f)
					{
						MoveForwardSpeed = UnityEngine.Random.Range(0.5f, 10f);
						FlagAi = 1;
					}
				}
			}
		}
	}

	/// <summary>
	/// Returns the world point under the mouse when the nearest hit within 100 units carries the
	/// tag, and Vector3.zero otherwise, so a real hit at the origin looks the same as a miss.
	/// </summary>
	public virtual UnityEngine.Vector3 Get3DObjectMousePositionWithTag(object sTag)
	{
		var hitInfo = default(UnityEngine.RaycastHit);
		var ray = UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.mousePosition);
		if (UnityEngine.Physics.Raycast(ray, out hitInfo, 100f) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(hitInfo.collider.transform.tag, sTag))
		{
			return hitInfo.point;
		}

		return default(UnityEngine.Vector3);
	}

	/// <summary>
	/// Advances the capture effect once per call. State 1 shows both objects, sizes one at 0.1 and
	/// the other at 2, places them at vPos and plays the sound. State 2 pulses them in opposite
	/// directions at 2 units of scale per second, each bouncing between 0 and 2, and pins the fish
	/// at vP; after 1 second it hides them.
	/// </summary>
	public virtual void funcSERG(UnityEngine.Vector3 vPos)
	{
		if (nSERGFlag == 1)
		{
			goSERG1.renderer.enabled = true;
			goSERG2.renderer.enabled = true;
			vSERG1.x = 0.1f;
			vSERG1.y = 0.1f;
			vSERG1.z = 0.1f;
			nSERG1animFlag = 0;
			vSERG2.x = 2f;
			vSERG2.y = 2f;
			vSERG2.z = 2f;
			nSERG2animFlag = 0;
			nSERGFlag = 2;
			nSERGTimer = 0;
			vP = vPos;
			goSERG1.transform.localScale = vSERG1;
			goSERG1.transform.position = vP;
			goSERG2.transform.localScale = vSERG2;
			goSERG2.transform.position = vP;
			asGotIt.audio.Play();
		}
		else
		{
			if (nSERGFlag == 2)
			{
				if (nSERG1animFlag == 0)
				{
					vSERG1.x = vSERG1.x + 2 * UnityEngine.Time.deltaTime;
					vSERG1.y = vSERG1.y + 2 * UnityEngine.Time.deltaTime;
					vSERG1.z = vSERG1.z + 2 * UnityEngine.Time.deltaTime;
					// Starting at 0.1 and growing by 2 per second, this scale reaches 2 after
					// about 0.95 s, just before the one-second timer ends state 2.
					if (vSERG1.x >= 2f)
					{
						nSERG1animFlag = 1;
					}

					goSERG1.transform.localScale = vSERG1;
					goSERG1.transform.position = vP;
				}
				else
				{
					if (nSERG1animFlag == 1)
					{
						vSERG1.x = vSERG1.x - 2 * UnityEngine.Time.deltaTime;
						vSERG1.y = vSERG1.y - 2 * UnityEngine.Time.deltaTime;
						vSERG1.z = vSERG1.z - 2 * UnityEngine.Time.deltaTime;
						if (vSERG1.x <= 0)
						{
							nSERG1animFlag = 0;
						}

						goSERG1.transform.localScale = vSERG1;
						goSERG1.transform.position = vP;
					}
				}

				if (nSERG2animFlag == 0)
				{
					vSERG2.x = vSERG2.x - 2 * UnityEngine.Time.deltaTime;
					vSERG2.y = vSERG2.y - 2 * UnityEngine.Time.deltaTime;
					vSERG2.z = vSERG2.z - 2 * UnityEngine.Time.deltaTime;
					if (vSERG2.x <= 0)
					{
						nSERG2animFlag = 1;
					}

					goSERG2.transform.localScale = vSERG2;
					goSERG2.transform.position = vP;
				}
				else
				{
					if (nSERG2animFlag == 1)
					{
						vSERG2.x = vSERG2.x + 2 * UnityEngine.Time.deltaTime;
						vSERG2.y = vSERG2.y + 2 * UnityEngine.Time.deltaTime;
						vSERG2.z = vSERG2.z + 2 * UnityEngine.Time.deltaTime;
						if (vSERG2.x >= 2f)
						{
							nSERG2animFlag = 0;
						}

						goSERG2.transform.localScale = vSERG2;
						goSERG2.transform.position = vP;
					}
				}

				nSERGTimer += UnityEngine.Time.deltaTime;
				if (nSERGTimer >= 1f)
				{
					nSERGFlag = 3;
					goSERG1.renderer.enabled = false;
					goSERG2.renderer.enabled = false;
				}

				transform.position = vP;
			}
			else
			{
				// The fish respawns at the catch's x and y, with z set to -15 or 15 to match the
				// newly chosen direction. The catch flags are then cleared, and state 4 keeps
				// funcSERG idle until the next catch sets state 1.
				if (nSERGFlag == 3)
				{
					goCubeCollider.collider.enabled = true;
					goSphereCollider.collider.enabled = true;
					goCapsuleCollider.collider.enabled = true;
					FlagAi = UnityEngine.Random.Range(1, 3);
					if (FlagAi == 1)
					{
						vTmp.z = -15f;
					}

					if (FlagAi == 2)
					{
						vTmp.z = 15f;
					}

					transform.position = vTmp;
					HasCatchedObject = false;
					HasGotObject = 0;
					nSERGFlag = 4;
				}
			}
		}
	}

	public virtual bool MouseHeld3DObjectWithTag(object sTag)
	{
		var hitInfo = default(UnityEngine.RaycastHit);
		var ray = UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.mousePosition);
		if (UnityEngine.Physics.Raycast(ray, out hitInfo, 100f))
		{
			if (UnityEngine.Input.GetMouseButton(0) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(hitInfo.collider.transform.tag, sTag))
			{
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// Returns true on every frame the left button is held over the tagged collider, not only on
	/// the frame it is pressed.
	/// </summary>
	public virtual bool MouseClick3DObjectWithTag(object sTag)
	{
		var hitInfo = default(UnityEngine.RaycastHit);
		var ray = UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.mousePosition);
		if (UnityEngine.Physics.Raycast(ray, out hitInfo, 100f))
		{
			if (UnityEngine.Input.GetMouseButton(0) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(hitInfo.collider.transform.tag, sTag))
			{
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// Only the nearest hit within 100 units is tested, so a tagged collider hidden behind another
	/// collider is not detected.
	/// </summary>
	public virtual bool MouseOver3DObjectWithTag(object sTag)
	{
		var hitInfo = default(UnityEngine.RaycastHit);
		var ray = UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.mousePosition);
		if (UnityEngine.Physics.Raycast(ray, out hitInfo, 100f))
		{
			if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(hitInfo.collider.transform.tag, sTag))
			{
				return true;
			}
		}

		return false;
	}

	public virtual void Main()
	{
	}
}
