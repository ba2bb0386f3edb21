/*
 * Drives an Animator through named states: each On method stores a fixed code in status and pushes
 * it to the animator's Status integer, leaving the animator's transitions to pick the visuals.
 * Start must run before any On call, because it caches the Animator those calls use.
 */
using System;
using UnityEngine;

[Serializable]
public class Dragon : MonoBehaviour
{
	// Fields
	public Animator anim;
	/// <summary>
	/// Codes run from 0 (OnIdle) to 11 (OnDead2), one per On method, and the field is public so
	/// other scripts can read the current state.
	/// </summary>
	public int status;
	public bool isStar3;

	public virtual void Start()
	{
		this.anim = (Animator)this.gameObject.GetComponent(typeof(Animator));
	}

	public virtual void Update()
	{
	}

	public virtual void OnIdle()
	{
		this.status = 0;
		this.anim.SetInteger("Status", this.status);
	}

	public virtual void OnPrapare()
	{
		this.status = 1;
		this.anim.SetInteger("Status", this.status);
	}

	public virtual void OnFly()
	{
		this.status = 2;
		this.anim.SetInteger("Status", this.status);
	}

	public virtual void OnDead()
	{
		this.status = 3;
		this.anim.SetInteger("Status", this.status);
	}

	public virtual void OnWalkToLeft()
	{
		this.status = 4;
		this.anim.SetInteger("Status", this.status);
	}

	public virtual void OnWalkToRight()
	{
		this.status = 5;
		this.anim.SetInteger("Status", this.status);
	}

	public virtual void OnStar1()
	{
		this.status = 6;
		this.anim.SetInteger("Status", this.status);
	}

	public virtual void OnStar2()
	{
		this.status = 7;
		this.anim.SetInteger("Status", this.status);
	}

	public virtual void OnStar3()
	{
		this.status = 8;
		this.anim.SetInteger("Status", this.status);
	}

	public virtual void OnTrap()
	{
		this.status = 9;
		this.anim.SetInteger("Status", this.status);
	}

	public virtual void OnSleep()
	{
		this.status = 10;
		this.anim.SetInteger("Status", this.status);
	}

	/// <summary>
	/// Uses 11, distinct from OnDead's 3, so the animator can tell the two apart.
	/// </summary>
	public virtual void OnDead2()
	{
		this.status = 11;
		this.anim.SetInteger("Status", this.status);
	}

	public virtual void Main()
	{
	}
}
