/*
 * Maps each score id to the points in Score.csv's first and third columns; AddScore adds an id's
 * points to totalScore.
 */
using UnityEngine;
using System.Collections.Generic;

// 關卡分數 (ScoreData): 每種分數編號的點數來自 Score.csv
public class LoadScore : MonoBehaviour {

	public int totalScore;
	public Dictionary<int, int> points = new Dictionary<int, int>();

	void Start () {
		foreach (string[] row in LoadCSV.ReadTable("Score.csv")) points[int.Parse(row[0])] = int.Parse(row[2]);
	}

	public void AddScore(int id) {
		totalScore += points[id];
	}
}
