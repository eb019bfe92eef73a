/*
 * Holds the game's item table as a dictionary of ItemInfo records keyed by ID, reached through a
 * singleton that is found in the scene or created on first use. GetAllItems hands out the live
 * dictionary, which GM keeps as item_DB and whose AMOUNT fields the save code reads and writes.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

[System.Serializable]
public class ItemManager_Monster : MonoBehaviour
{
	private static ItemManager_Monster m_pInstance = null;
	private static object m_pLock = new object();

	Dictionary<int, ItemInfo> m_dicData = new Dictionary<int, ItemInfo>();

	//논리적 인터페이스
	public static ItemManager_Monster INSTANCE
	{
		get
		{
			lock (m_pLock)
			{
				if (m_pInstance == null)
				{
					m_pInstance = FindObjectOfType(typeof(ItemManager_Monster)) as ItemManager_Monster;

					// With more than one instance in the scene, the first one found is returned
					// and no new object is created.
					if (FindObjectsOfType(typeof(ItemManager_Monster)).Length > 1)
					{
						return m_pInstance;
					}

					if (m_pInstance == null)
					{
						// Only a holder object created here is kept across scene loads.
						GameObject singleton = new GameObject();
						m_pInstance = singleton.AddComponent<ItemManager_Monster>();
						singleton.name = typeof(ItemManager_Monster).ToString();


						// 어플리케이션이 종료할때까지 파괴하지 않음
						DontDestroyOnLoad(singleton);
					}
				}

				return m_pInstance;
			}
		}
	}

	public void AddItem(ItemInfo _cInfo)
	{
		// Duplicate IDs are ignored, so the first record added for an ID stays.
		if (m_dicData.ContainsKey(_cInfo.ID) == true)
			return;

		m_dicData.Add(_cInfo.ID, _cInfo);
	}

	public ItemInfo GetItem(int _nID)
	{

		if (m_dicData.ContainsKey(_nID))
		{
			return m_dicData[_nID];
		}
		// A missing ID gives null rather than an exception.
		return null;
	}
	public Dictionary<int, ItemInfo> GetAllItems()
	{
		return m_dicData;
	}

	public int GetItemsCount()
	{
		return m_dicData.Count;
	}

}

[System.Serializable]
public class ItemInfo
{
	private int m_nID;
	private int m_nAmount;
	private string m_nText;
	private string m_nEng;
	private int m_ncount;
	private int m_ngrade;

	public int ID
	{
		get { return m_nID; }
		set { m_nID = value; }
	}

	public int AMOUNT
	{
		get { return m_nAmount; }
		set { m_nAmount = value; }
	}
	public string TEXT
	{
		get { return m_nText; }
		set { m_nText = value; }
	}

	public string ENG
	{
		get { return m_nEng; }
		set { m_nEng = value; }
	}
	public int COUNT
	{
		get { return m_ncount; }
		set { m_ncount = value; }
	}

	public int GRADE
	{
		get { return m_ngrade; }
		set { m_ngrade = value; }
	}
}
