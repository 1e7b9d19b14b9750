/*
 * Stores a block's position in the cut order. CutBWCutterController numbers each block in Start.
 */
using UnityEngine;
using FProgressBar;


public class CBWLineCut : MonoBehaviour 
{
	public int cutNo;


	void Start () 
	{
		
	}
}
