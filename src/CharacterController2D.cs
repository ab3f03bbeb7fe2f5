using UnityEngine;

/// <summary>
/// Moves its object by Velocity under gravity. While HandleCollisions is on, rays on PlatformMask stop
/// it on the platforms below it and against those it runs into; with it off the body falls through.
/// </summary>
public class CharacterController2D : MonoBehaviour
{
	// Rays start this far inside the box, so a body resting on a platform still finds it.
	private const float SkinWidth = 0.02f;

	public int PlatformMask;
	public float Gravity = -25f;
	public float JumpMagnitude = 11f;

	private Vector2 _velocity;
	private Collider2D _collider;

	public ControllerState2D State { get; private set; }
	public bool HandleCollisions { get; set; }
	public Vector2 Velocity { get { return _velocity; } }
	public bool CanJump { get { return State.IsGrounded; } }

	public void Awake()
	{
		State = new ControllerState2D();
		HandleCollisions = true;
		_collider = collider2D;
	}

	public void SetHorizontalForce(float x)
	{
		_velocity.x = x;
	}

	public void SetVerticalForce(float y)
	{
		_velocity.y = y;
	}

	/// <summary>
	/// Sets the upward speed whether grounded or not; Player checks CanJump for its own jumps, and
	/// jumps in the air for the bounce after a stomp.
	/// </summary>
	public void Jump()
	{
		_velocity.y = JumpMagnitude;
	}

	public void LateUpdate()
	{
		_velocity.y += Gravity * Time.deltaTime;
		Vector2 delta = _velocity * Time.deltaTime;

		State.IsGrounded = false;
		if (HandleCollisions)
		{
			if (delta.x != 0)
				delta.x = Cast(new Vector2(delta.x < 0 ? -1 : 1, 0), delta.x, 0);
			delta.y = Cast(new Vector2(0, delta.y > 0 ? 1 : -1), delta.y, delta.x);
		}
		transform.position += new Vector3(delta.x, delta.y, 0);
	}

	/// <summary>
	/// Casts three rays from the side of the box facing direction, as far as the move goes, and returns
	/// the part of the move that is free. A platform hit stops the velocity on that axis; one below
	/// grounds the body.
	/// </summary>
	private float Cast(Vector2 direction, float move, float shiftX)
	{
		Vector2 min = _collider.bounds.min, max = _collider.bounds.max;
		min.x += shiftX;
		max.x += shiftX;
		float distance = System.Math.Abs(move) + SkinWidth;
		float nearest = distance;
		for (int i = 0; i < 3; i++)
		{
			// Rays along x start at the bottom, middle and top of the box; rays along y at its left, middle and right.
			float along = direction.x != 0
				? Mathf.Lerp(min.y + SkinWidth, max.y - SkinWidth, i / 2f)
				: Mathf.Lerp(min.x + SkinWidth, max.x - SkinWidth, i / 2f);
			Vector2 origin = direction.x != 0
				? new Vector2(direction.x > 0 ? max.x - SkinWidth : min.x + SkinWidth, along)
				: new Vector2(along, direction.y > 0 ? max.y - SkinWidth : min.y + SkinWidth);
			RaycastHit2D hit = Physics2D.Raycast(origin, direction, distance, PlatformMask);
			if (hit.collider != null && hit.distance < nearest)
				nearest = hit.distance;
		}
		if (nearest >= distance)
			return move;

		if (direction.x != 0)
			_velocity.x = 0;
		else
		{
			_velocity.y = 0;
			State.IsGrounded = direction.y < 0;
		}
		return (direction.x + direction.y) * (nearest - SkinWidth);
	}

	/// <summary>
	/// A JumpPlatform throws the controller up as it enters the platform's trigger.
	/// </summary>
	public void OnTriggerEnter2D(Collider2D other)
	{
		JumpPlatform jumpPlatform = other.GetComponent<JumpPlatform>();
		if (jumpPlatform != null)
			jumpPlatform.ControllerEnter2D(this);
	}
}

/// <summary>
/// What the controller found in its last move.
/// </summary>
public class ControllerState2D
{
	public bool IsGrounded { get; set; }
}
