/*
 * Shows one character at a time from this object's children and saves the chosen index under
 * "CharacterSelected". Start builds the list, hides all children and shows the saved one. The
 * toggles step the visible child with wraparound, and the confirm methods save an index and swap
 * the players panel for the start panel. The numbered and random confirm buttons save their own
 * value regardless of what the toggles show.
 */
using UnityEngine;

public class CharacterSelect : MonoBehaviour {

	public GameObject playersPanel, startPanel;
	/// <summary>
	/// Children are kept in hierarchy order, so an index into this array is the character number.
	/// </summary>
	private GameObject[ ]characterList;
	private int index;

	// Use this for initialization
	void Start () {
		// This defaults to 0 when nothing is saved. The saved value must be less than the child
		// count, or the indexing below throws.
		index = PlayerPrefs.GetInt ("CharacterSelected");

		characterList = new GameObject[transform.childCount];

		for(int i = 0; i <transform.childCount; i++)
		{
			characterList[i] = transform.GetChild(i).gameObject;
		}

		// Hiding every child first leaves exactly one visible after Start.
		foreach(GameObject go in characterList)
		{
			go.SetActive(false);
		}

		if(characterList[index])
		{
			characterList[index].SetActive(true);
		}

	}
	public void Toggleleft()
	{
		characterList[index].SetActive(false);


		// Index wraps from the first child to the last. With 4 children, index 0 goes to 3.
		index--;
		if(index < 0)
		{
			index = characterList.Length - 1;
		}

		characterList[index].SetActive(true);


	}
	
	public void Toggleright()
	{

		characterList[index].SetActive(false);
		
		
		index ++;
		// Index wraps from the last child back to 0. With 4 children, index 3 goes to 0.
		if(index == characterList.Length)
		{
			index = 0;
		}
		
		characterList[index].SetActive(true);

	}
	
	public void ConfirmButton()
	{
		// Only this button saves the toggled index.
		PlayerPrefs.SetInt("CharacterSelected", index);
		playersPanel.SetActive(false);
		startPanel.SetActive(true);
	}
	public void ConfirmButton0()
	{
		// Each numbered button saves its own index, 0 through 17. An index at or past the child
		// count would throw in Start on the next load.
		PlayerPrefs.SetInt("CharacterSelected", 0);
		playersPanel.SetActive(false);
		startPanel.SetActive(true);
	}
	public void ConfirmButton1()
	{
		PlayerPrefs.SetInt("CharacterSelected", 1);
		playersPanel.SetActive(false);
		startPanel.SetActive(true);
	}
	public void ConfirmButton2()
	{
		PlayerPrefs.SetInt("CharacterSelected", 2);
		playersPanel.SetActive(false);
		startPanel.SetActive(true);
	}
	public void ConfirmButton3()
	{
		PlayerPrefs.SetInt("CharacterSelected", 3);
		playersPanel.SetActive(false);
		startPanel.SetActive(true);
	}
	public void ConfirmButton4()
	{
		PlayerPrefs.SetInt("CharacterSelected", 4);
		playersPanel.SetActive(false);
		startPanel.SetActive(true);
	}
	public void ConfirmButton5()
	{
		PlayerPrefs.SetInt("CharacterSelected", 5);
		playersPanel.SetActive(false);
		startPanel.SetActive(true);
	}
	public void ConfirmButton6()
	{
		PlayerPrefs.SetInt("CharacterSelected", 6);
		playersPanel.SetActive(false);
		startPanel.SetActive(true);
	}
	public void ConfirmButton7()
	{
		PlayerPrefs.SetInt("CharacterSelected", 7);
		playersPanel.SetActive(false);
		startPanel.SetActive(true);
	}
	public void ConfirmButton8()
	{
		PlayerPrefs.SetInt("CharacterSelected", 8);
		playersPanel.SetActive(false);
		startPanel.SetActive(true);
	}
	public void ConfirmButton9()
	{
		PlayerPrefs.SetInt("CharacterSelected", 9);
		playersPanel.SetActive(false);
		startPanel.SetActive(true);
	}
	public void ConfirmButton10()
	{
		PlayerPrefs.SetInt("CharacterSelected", 10);
		playersPanel.SetActive(false);
		startPanel.SetActive(true);
	}
	public void ConfirmButton11()
	{
		PlayerPrefs.SetInt("CharacterSelected", 11);
		playersPanel.SetActive(false);
		startPanel.SetActive(true);
	}
	public void ConfirmButton12()
	{
		PlayerPrefs.SetInt("CharacterSelected", 12);
		playersPanel.SetActive(false);
		startPanel.SetActive(true);
	}
	public void ConfirmButton13()
	{
		PlayerPrefs.SetInt("CharacterSelected", 13);
		playersPanel.SetActive(false);
		startPanel.SetActive(true);
	}
	public void ConfirmButton14()
	{
		PlayerPrefs.SetInt("CharacterSelected", 14);
		playersPanel.SetActive(false);
		startPanel.SetActive(true);
	}
	public void ConfirmButton15()
	{
		PlayerPrefs.SetInt("CharacterSelected", 15);
		playersPanel.SetActive(false);
		startPanel.SetActive(true);
	}
	public void ConfirmButton16()
	{
		PlayerPrefs.SetInt("CharacterSelected", 16);
		playersPanel.SetActive(false);
		startPanel.SetActive(true);
	}
	public void ConfirmButton17()
	{
		PlayerPrefs.SetInt("CharacterSelected", 17);
		playersPanel.SetActive(false);
		startPanel.SetActive(true);
	}
	public void ConfirmButtonRandom ()
	{
		// Random.Range with ints excludes the upper bound, so this picks 0 to 17, the same range
		// as the numbered buttons.
		PlayerPrefs.SetInt ("CharacterSelected", Random.Range (0,18));
		playersPanel.SetActive (false);
		startPanel.SetActive (true);
	}

}
