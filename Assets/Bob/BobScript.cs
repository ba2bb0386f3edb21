/*
 * Counts collisions against health, destroying the object and incrementing a MyScore counter on
 * the LevelManager-tagged object when health hits zero; SetStatus mirrors a status code into the
 * animator.
 */
using System;
using UnityEngine;

[Serializable]
public class BobScript : MonoBehaviour
{
	// Fields
	public Animator anim;
	public int health;
	private int status;

	public virtual void Start()
	{
		this.anim = (Animator)this.gameObject.GetComponent(typeof(Animator));
	}

	public virtual void Update()
	{
	}

	public virtual void SetStatus(int st)
	{
		this.status = st;
		this.anim.SetInteger("Status", st);

		if (st == 1 || st == 2)
		{
			this.collider2D.isTrigger = true;
		}
	}

	public virtual void OnCollisionEnter2D()
	{
		this.health -= 1;

		// Only the hit that brings health to exactly zero counts, so starting at or below zero
		// never reaches it.
		if (this.health == 0)
		{
			((MyScore)GameObject.FindGameObjectWithTag("LevelManager").GetComponent(typeof(MyScore))).Bob21_Nnumber += 1;
			UnityEngine.Object.Destroy(this.gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
