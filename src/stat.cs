/*
 * Holds a current and a maximum value, clamps the current value to the range 0 to MaxVal, and
 * passes every change on to a script_HUD bar.
 */
using UnityEngine;
using System;

[Serializable]
public class stat {

	[SerializeField]
	private script_HUD bar;

	[SerializeField]
	private float maxVal;

	[SerializeField]
	private float currentVal;

	public float CurrentVal {
		get{ 
			return currentVal;
		}
		set{
			this.currentVal = Mathf.Clamp (value, 0, MaxVal); 
			bar.Value = currentVal;
		}
	}

	public float MaxVal {
		get{ 
			return maxVal;
		}
		set{
			this.maxVal = value;
			bar.MaxValue = maxVal;
		}
	}
	
	/// <summary>
	/// Pushes the serialized values through the setters, max first, so the clamp and the bar's
	/// mapping already see the maximum.
	/// </summary>
	public void Initalize () {
		MaxVal = maxVal;
		CurrentVal = currentVal;
	}
} 
