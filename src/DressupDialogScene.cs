/*
 * Declares layout, sprite and object fields for a dialog scene, but its Start body is empty, so
 * the component performs no work when the scene starts.
 */
using System.Collections;
using UnityEngine;

public class DressupDialogScene : MonoBehaviour
{
	public tk2dSpriteCollectionData collection;

	private tk2dSprite bgSprite;

	private tk2dSprite crossSprite;

	private string gameObjName;

	private GameObject dialogBgGO;

	private GameObject dialogCrossGO;

	public int sortOrder;

	private float startX;

	private float startY;

	private float horPad;

	private float verPad;

	private int rows;

	private int cols;

	private ArrayList ItemList;

	private int numberofElements;

	private bool itemsFinished;

	private float xIncrement;

	/// <summary>
	/// Static, so itemPos and itemObj are shared by every instance rather than held per dialog.
	/// </summary>
	public static Vector2 itemPos;

	public static GameObject itemObj;

	private GameObject mParentGm;
	private GameObject sparkles;
	private GameObject sparklesSound;
	private GameObject buttonClickSoundObject;
	private GameObject BtnNext;
	private tk2dSprite _SBanadage;

	private void Start()
	{
	}
}
