/*
 * Reads the x positions of two scroll views every frame and turns them into a page number and a
 * stage number by comparing each against a threshold. The stage is only worked out while page 2 is
 * showing, and choosing stage 1 clears the stage text.
 */
using System;
using UnityEngine;

[Serializable]
public class StageDetail : MonoBehaviour
{
	// Fields
	public GameObject scrollView_Page;
	public GameObject scrollView_Island;
	public int page;
	public int stage;
	public float pagePostiionX;
	private Transform transPage;
	private Transform transStage;
	public float page1;
	public float page2;
	public float interPage;
	public float stagePostiionX;
	public float stage1;
	public float stage2;
	public float interStage;
	public GameObject stageText;

	public StageDetail()
	{
		this.page1 = -1.657f;
		this.page2 = -0.198f;
		this.stage1 = -1.657f;
		this.stage2 = -1.657f;
	}

	public virtual void Start()
	{
		this.transPage = this.scrollView_Page.gameObject.transform;
		this.transStage = this.scrollView_Island.gameObject.transform;
		// Midpoint between the two page positions, for example (-1.657 + -0.198) / 2 = -0.9275; an
		// x above it selects page 1.
		this.interPage = (this.page1 + this.page2) / 2;
	}

	public virtual void Update()
	{
		this.pagePostiionX = this.transPage.position.x;
		this.stagePostiionX = this.transStage.position.x;

		if (!(this.pagePostiionX <= this.interPage))
		{
			this.page = 1;
		}
		else
		{
			this.page = 2;
		}

		if (this.page == 2)
		{
			if (!(this.stagePostiionX <= this.interStage))
			{
				this.stage = 1;
				this.stageText.guiText.text = string.Empty;
			}
			else
			{
				this.stage = 2;
			}
		}
	}

	public virtual void Main()
	{
	}
}
