/*
 * Rating prompt handlers: open a store listing link, or destroy the prompt's object.
 */
using System;
using UnityEngine;

[Serializable]
public class Canvas_Rate : MonoBehaviour
{
	public Canvas_Rate()
	{
	}

	public virtual void Rate()
	{
		Application.OpenURL("market://details?id=com.example.ratedgame");
	}

	public virtual void Close()
	{
		UnityEngine.Object.Destroy(gameObject);
	}

	public virtual void Main()
	{
	}
}
