/*
 * Holds sixteen tutorial hint objects for a straw, glue and battery assembly sequence. It exposes
 * one method per hint that activates it, plus `disableAllTuttorials`, which deactivates all
 * sixteen. It sits in the `PipeCutting` namespace, apart from the `StickCut4Box` tutorials
 * controller the cutting controllers use.
 */
using UnityEngine;
namespace PipeCutting
{
public class TuttorialsController : MonoBehaviour {

	/// <summary>
	/// Every field must be assigned, because `disableAllTuttorials` calls `SetActive` on each one.
	/// </summary>
	public GameObject strawHeadCut;
	public GameObject strawDustbin;

	public GameObject strawCenterCut;

	public GameObject strawRDrag;
	public GameObject strawLDrag;

	public GameObject strawRBackDrag;
	public GameObject strawLBackDrag;

	public GameObject glueRight;
	public GameObject glueLeft;

	public GameObject strawFullDrag;

	public GameObject glueRUp;
	public GameObject glueLUp;

	public GameObject cellDrag;
	public GameObject batteryDrag;

	public GameObject glueBattery;
	public GameObject standDrag;
	// Use this for initialization
	void Start () {
		
	}

	//------------------ StrawCutting Tuttorials Controller Functions--------------

	public void enableStrawHeadCutTuttorial(){
		// Each enable method only activates its own hint; previously shown hints stay visible
		// until `disableAllTuttorials` is called.
		strawHeadCut.SetActive(true);
	}

	public void enableStrawDustbinTuttorial(){
		strawDustbin.SetActive(true);
	}

	public void enableStrawCenterCutTuttorial(){
		strawCenterCut.SetActive(true);
	}

	public void enableStrawRDragTuttorial(){
		strawRDrag.SetActive(true);
	}

	public void enableStrawLDragTuttorial(){
		strawLDrag.SetActive(true);
	}

	public void enableStrawRBackDragTuttorial(){
		strawRBackDrag.SetActive(true);
	}

	public void enableStrawLBackDragTuttorial(){
		strawLBackDrag.SetActive(true);
	}

	public void enableGlueRightTuttorial(){
		glueRight.SetActive(true);
	}

	public void enableGlueLeftTuttorial(){
		glueLeft.SetActive(true);
	}

	public void enableStrawFullDragTuttorial(){
		strawFullDrag.SetActive(true);
	}

	public void enableGlueRUpTuttorial(){
		glueRUp.SetActive(true);
	}

	public void enableGlueLUpTuttorial(){
		glueLUp.SetActive(true);
	}

	public void enableCellDragTuttorial(){
		cellDrag.SetActive(true);
	}

	public void enableBatteryDragTuttorial(){
		batteryDrag.SetActive(true);
	}

	public void enableGlueBatteryTuttorial(){
		glueBattery.SetActive(true);
	}

	public void enableStandDragTuttorial(){
		standDrag.SetActive(true);
	}

	/// <summary>
	/// The only way to hide hints here, since no per-hint disable method exists.
	/// </summary>
	public void disableAllTuttorials(){
		strawHeadCut.SetActive(false);
		strawDustbin.SetActive(false);

		strawCenterCut.SetActive(false);

		strawRDrag.SetActive(false);
		strawLDrag.SetActive(false);

		strawRBackDrag.SetActive(false);
		strawLBackDrag.SetActive(false);

		glueRight.SetActive(false);
		glueLeft.SetActive(false);

		strawFullDrag.SetActive(false);

		glueRUp.SetActive(false);
		glueLUp.SetActive(false);

		cellDrag.SetActive(false);
		batteryDrag.SetActive(false);

		glueBattery.SetActive(false);
		standDrag.SetActive(false);
	}
}
}
